using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for technician housing action data access
    /// </summary>
    public interface IHousingActionDataAccess
    {
        /// <summary>
        /// Check Prepare vehicle
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="hasStopBooking">Has started booking</param>
        /// <param name="hasDeleteBooking">Has deleted booking</param>
        /// <returns>housing action status and housing action type</returns>
        Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicle(string housingNumber, int interventionId, bool hasStopBooking, bool hasDeleteBooking);

        /// <summary>
        /// Check if vehicle has been correctly reseted
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="id">identifier intervention</param>
        /// <returns>housing action status</returns>
        Task<HousingActionStatusEntity> CheckResetVehicle(string housingNumber, int id);

        /// <summary>
        /// Gets the housing action.
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="housingActionType">housing action type</param>
        /// <returns>HousingAction.</returns>
        Task<HousingAction> GetHousingAction(string housingNumber, int interventionId, HousingActionTypeEntity housingActionType);
    }
}
