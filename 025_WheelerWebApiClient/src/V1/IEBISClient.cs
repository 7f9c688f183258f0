/*
 * Groups registration lookups by number, id or id list, an id-keyed string dictionary, a car, a
 * kilometer check returning a plain bool, a vehicle's configuration and a file.
 */
using Wheeler.BusinessObject;
using File = Wheeler.BusinessObject.File;

namespace Wheeler.WebApi.Client.V1
{
    /// <summary>
    /// Read calls for the e-Bis partner service, implemented by GARNODORClient.
    /// </summary>
    public interface IEBISClient
    {
        Task<Dictionary<int, string>?> DictionaryRegistrationIdNumber(List<int> listId);
        Task<Registration?> GetRegistrationFromNumber(string number);
        Task<Registration?> GetRegistrationFromId(int id);
        Task<List<Registration>?> GetRegistrationFromIdList(List<int> idList);
        Task<Car?> GetCar(int id);
        Task<bool> CanComputeKilometerFromVehicleId(int vehicleId);
        Task<HousingConfiguration?> GetConfigurationFromVehicleId(int vehicleId);
        Task<File?> GetFile(int id);
    }
}
