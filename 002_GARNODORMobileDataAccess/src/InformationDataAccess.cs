using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Reads settings and support phone numbers from the web service; nothing is cached, so each
    /// call reaches the client again.
    /// </summary>
    public class InformationDataAccess : BaseDataAccess, IInformationDataAccess
    {
        /// <summary>
        /// Shared by the day count and the phone number lookups.
        /// </summary>
        private readonly InformationClient informationClient;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationDataAccess"/> class.
        /// </summary>
        public InformationDataAccess(InformationClient informationClient)
        {
            // A null client is kept as given and only fails when a method is called.
            this.informationClient = informationClient;
        }

        #endregion

        #region IInformationDataAccess implementation

        /// <summary>
        /// Get the number of days before PDF are deleted
        /// </summary>
        /// <returns>number of days</returns>
        public async Task<double> GetDaysBeforePDFAreDeleted()
        {
            // The count is a double, so it can be a fraction of a day.
            return await informationClient.GetDaysBeforePDFAreDeleted();
        }

        /// <summary>
        /// Gets the phone number of the eMobility 24/24 service assistance
        /// </summary>
        /// <returns>phone number</returns>
        public async Task<string> GetProductionPhoneNumber()
        {
            // The number is read from the client on every call, so a change takes effect without a
            // restart.
            return await informationClient.GetProductionPhoneNumber();
        }

        /// <summary>
        /// Gets the phone number of the eMobility support office
        /// </summary>
        /// <returns>phone number</returns>
        public async Task<string> GetSupportPhoneNumber()
        {
            // Returned as a string, so it can keep its formatting and a leading plus sign.
            return await informationClient.GetSupportPhoneNumber();
        }
        #endregion
    }
}
