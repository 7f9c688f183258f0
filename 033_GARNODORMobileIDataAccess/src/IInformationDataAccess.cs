using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for settings and support phone numbers data access
    /// </summary>
    public interface IInformationDataAccess
    {
        /// <summary>
        /// Get the number of days before PDF are deleted
        /// </summary>
        /// <returns>number of days</returns>
        Task<double> GetDaysBeforePDFAreDeleted();

        /// <summary>
        /// Gets the phone number of the eMobility 24/24 service assistance
        /// </summary>
        /// <returns>phone number</returns>
        Task<string> GetProductionPhoneNumber();

        /// <summary>
        /// Gets the phone number of the support office
        /// </summary>
        /// <returns>phone number</returns>
        Task<string> GetSupportPhoneNumber();
    }
}
