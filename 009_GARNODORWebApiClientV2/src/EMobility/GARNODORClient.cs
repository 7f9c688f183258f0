/*
 * Sends housing action confirmations to the V2/EMobility route and reads housing configuration
 * data, authenticating with either a login and password or a token. Each Confirm method wraps its
 * arguments in a HousingActionParameter with true as the third value, posts it to a route named
 * after the method, and ignores the response. GetHousingConfiguration and GetMinimalODEVersion
 * return null on an empty response. HousingInformation posts a list of entries with the housing
 * number and booking code as extra arguments.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.EMobility
{
    /// <summary>
    /// Implementing IEBISClient lets callers that hold that interface reach these same V2/EMobility
    /// calls.
    /// </summary>
    public class GARNODORClient : BaseClient, IEBISClient
    {
        public GARNODORClient(string baseUri, string login, string password)
            : base(baseUri, "V2/EMobility", login, password)
        {
        }

        public GARNODORClient(string baseUri, string token)
            : base(baseUri, "V2/EMobility", token)
        {
        }

        /// <summary>
        /// The Confirm methods differ only in route name. A new one should build the parameter the
        /// same way and post it to its own route.
        /// </summary>
        public async Task ConfirmAddBooking(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmAddBooking", parameter);
        }

        public async Task ConfirmCloseVehicle(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmCloseVehicle", parameter);
        }

        public async Task ConfirmDeleteBooking(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmDeleteBooking", parameter);
        }

        public async Task ConfirmOpenVehicle(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmOpenVehicle", parameter);
        }

        /// <summary>
        /// This action takes no booking code, so string.Empty fills the second parameter slot.
        /// </summary>
        public async Task ConfirmRequestConfiguration(string housingNumber)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, string.Empty, true);

            await WebApiClient.Post("ConfirmRequestConfiguration", parameter);
        }

        public async Task ConfirmRequestGeolocation(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmRequestGeolocation", parameter);
        }

        public async Task ConfirmSetImmobilizer(string housingNumber, string bookingCode) {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmSetImmobilizer", parameter);
        }

        public async Task ConfirmStartBooking(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmStartBooking", parameter);
        }

        public async Task ConfirmStopBooking(string housingNumber, string bookingCode)
        {
            HousingActionParameter parameter = new HousingActionParameter(housingNumber, bookingCode, true);

            await WebApiClient.Post("ConfirmStopBooking", parameter);
        }

        /// <summary>
        /// global:: stops EMobility from resolving to the enclosing
        /// GARNODOR.WebApi.Client.V2.EMobility namespace, so it reaches the root-level
        /// EMobility.BusinessObject types instead.
        /// </summary>
        public async Task<global::EMobility.BusinessObject.HousingConfiguration> GetHousingConfiguration(string housingNumber)
        {
            string result = await WebApiClient.Get("GetHousingConfiguration", housingNumber);
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }

            return result.Deserialize<global::EMobility.BusinessObject.HousingConfiguration>();
        }

        /// <summary>
        /// The version comes back as a deserialized string, or null when the body is empty.
        /// </summary>
        public async Task<string> GetMinimalODEVersion()
        {
            string result = await WebApiClient.Get("GetMinimalODEVersion", string.Empty);
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }

            return result.Deserialize<string>();
        }

        public async Task HousingInformation(string housingNumber, string bookingCode, System.Collections.Generic.List<global::EMobility.BusinessObject.HousingInformation> listInformation)
        {
            // Calling ToString on the string arguments throws NullReferenceException when
            // housingNumber or bookingCode is null, before any request is sent.
            await WebApiClient.Post("HousingInformation", listInformation, housingNumber.ToString(), bookingCode.ToString());
        }
    }
}
