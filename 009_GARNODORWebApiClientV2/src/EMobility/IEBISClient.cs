/*
 * Declares asynchronous calls that name a box by its housing number, most of them also by a
 * booking code; all but two return a bare Task with no result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.EMobility
{
    /// <summary>
    /// Confirmations a box sends back for the actions asked of it, and the reads of its
    /// configuration.
    /// </summary>
    public interface IEBISClient
    {
        Task ConfirmAddBooking(string housingNumber, string bookingCode);

        Task ConfirmCloseVehicle(string housingNumber, string bookingCode);

        Task ConfirmDeleteBooking(string housingNumber, string bookingCode);

        Task ConfirmOpenVehicle(string housingNumber, string bookingCode);

        /// <summary>
        /// Unlike the other confirmations, this one takes no booking code.
        /// </summary>
        Task ConfirmRequestConfiguration(string housingNumber);

        Task ConfirmRequestGeolocation(string housingNumber, string bookingCode);

        Task ConfirmSetImmobilizer(string housingNumber, string bookingCode);

        Task ConfirmStartBooking(string housingNumber, string bookingCode);

        Task ConfirmStopBooking(string housingNumber, string bookingCode);

        Task<global::EMobility.BusinessObject.HousingConfiguration> GetHousingConfiguration(string housingNumber);

        /// <summary>
        /// The only call that names no box; it returns the version as a string.
        /// </summary>
        Task<string> GetMinimalODEVersion();

        /// <summary>
        /// Sends a list of information entries for the box and booking in one call.
        /// </summary>
        Task HousingInformation(string housingNumber, string bookingCode, List<global::EMobility.BusinessObject.HousingInformation> listInformation);
    }
}
