using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V3
{
    /// <summary>
    /// Calls for the e-Mobility partner service, implemented by EMobilityClient.
    /// </summary>
    public interface IEMobilityClient
    {
        /// <summary>
        /// Gets the registration.
        /// </summary>
        /// <param name="id">Registration id.</param>
        /// <returns>Registration.</returns>
        Task<Registration?> GetRegistration(int id);

        /// <summary>
        /// Gets the configuration from a specific registration identifier.
        /// </summary>
        /// <param name="registrationId">The registration identifier.</param>
        /// <returns>Configuration.</returns>
        Task<HousingConfiguration?> GetConfigurationFromRegistrationId(int registrationId);
    }
}
