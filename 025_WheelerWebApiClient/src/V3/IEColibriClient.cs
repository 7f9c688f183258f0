using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V3
{
    /// <summary>
    /// Calls for the e-Colibri partner service, implemented by EColibriClient.
    /// </summary>
    public interface IEColibriClient
    {
        /// <summary>
        /// Activate a vehicle.
        /// </summary>
        /// <param name="vehicleId">Vehicle id.</param>
        Task ActivateVehicle(int vehicleId);

        /// <summary>
        /// Gets the registration from a registration id.
        /// </summary>
        /// <param name="id">Registration id.</param>
        /// <returns>Registration.</returns>
        Task<Registration?> GetRegistrationFromId(int id); 
        
        /// <summary>
        /// Gets the registration from a registration number.
        /// </summary>
        /// <param name="number">Registration number.</param>
        /// <returns>Registration.</returns>
        Task<Registration?> GetRegistrationFromNumber(string number);

        /// <summary>
        /// Map the registrations id with a string containing the commercial name and the brand and the version of a car.
        /// </summary>
        /// <param name="registrationsId">Registration ids.</param>
        Task<Dictionary<int, string>?> ListToDisplayCommercialNameConstructorName(List<int> registrationsId);
    }
}
