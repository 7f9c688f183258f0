using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Reads vehicle files and door state through the vehicle client.
    /// </summary>
    public class VehicleDataAccess : BaseDataAccess, IVehicleDataAccess
    {
        /// <summary>
        /// Shared by the file and door state calls.
        /// </summary>
        private readonly VehicleClient vehicleClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleDataAccess"/> class.
        /// </summary>
        public VehicleDataAccess(VehicleClient vehicleClient) : base()
        {
            // A null client is kept as given and only fails on the first call.
            this.vehicleClient = vehicleClient;
        }

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="registrationId">registration identifier</param>
        /// <param name="fileId">file identifier</param>
        /// <returns>file</returns>
        public async Task<File> GetFile(int registrationId, int fileId)
        {
            // File here is the business object type, not the file class of the standard library.
            return await vehicleClient.GetFile(registrationId, fileId);
        }

        /// <summary>
        /// Gets the files informations.
        /// </summary>
        /// <param name="registrationId">registration identifier</param>
        /// <returns>result</returns>
        public async Task<Dictionary<int, File>> GetFilesInformations(int registrationId)
        {
            // The dictionary is keyed by an int, taken as it comes from the client.
            return await vehicleClient.GetFilesInformations(registrationId);
        }

        /// <summary>
        /// If the vehicle is opened
        /// </summary>
        /// <param name="idClient">identifier of client</param>
        /// <param name="housingNumber">housing number</param>
        /// <param name="housingTypeEmobilityEnum">type of housing</param>
        /// <returns>if open</returns>
        public async Task<bool?> GetVehicleDoorState(short idClient, string housingNumber, HousingTypeEmobilityEnum housingTypeEmobilityEnum)
        {
            // The result is a nullable bool, so a caller has to handle null as well as open and
            // closed.
            return await vehicleClient.GetVehicleDoorState(idClient, housingNumber, housingTypeEmobilityEnum);
        }
    }
}
