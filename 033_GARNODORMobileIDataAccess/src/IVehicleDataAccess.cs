using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for vehicle files and door state data access
    /// </summary>
    public interface IVehicleDataAccess
    {
        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="registrationId">registration identifier</param>
        /// <param name="fileId">file identifier</param>
        /// <returns>file</returns>
        Task<File> GetFile(int registrationId, int fileId);

        /// <summary>
        /// Gets the files informations.
        /// </summary>
        /// <param name="registrationId">registration identifier</param>
        /// <returns>result</returns>
        Task<Dictionary<int, File>> GetFilesInformations(int registrationId);

        /// <summary>
        /// If the vehicle is opened
        /// </summary>
        /// <param name="idClient">identifier of client</param>
        /// <param name="housingNumber">housing number</param>
        /// <param name="housingTypeEmobilityEnum">type of housing</param>
        /// <returns>if open</returns>
        Task<bool?> GetVehicleDoorState(short idClient, string housingNumber, HousingTypeEmobilityEnum housingTypeEmobilityEnum);
    }
}
