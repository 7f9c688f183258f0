using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using System.Threading.Tasks;
using System.Collections.Generic;
using GARNODOR.WebApi.Client.V2;
using GARNODOR.BusinessObject;
using System;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Class for technician housing action
    /// </summary>
    public class HousingActionDataAccess : BaseDataAccess, IHousingActionDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private HousingActionClient housingActionClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="HousingActionDataAccess"/> class.
        /// </summary>
        public HousingActionDataAccess(HousingActionClient housingActionClient)
        {
            // The field is not readonly, but only the constructor assigns it.
            this.housingActionClient = housingActionClient;
        }

        #region IHousingActionDataAccess Impletementation

        /// <summary>
        /// Check Prepare vehicle
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="hasStopBooking">Has started booking</param>
        /// <param name="hasDeleteBooking">Has deleted booking</param>
        /// <returns>housing action status and housing action type</returns>
        public async Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicle(string housingNumber, int interventionId, bool hasStopBooking, bool hasDeleteBooking)
        {
            // The key of the result is the action status and the value is the action type, both
            // taken from the client.
            return await housingActionClient.CheckPrepareVehicle(housingNumber, interventionId, hasStopBooking, hasDeleteBooking);
        }

        /// <summary>
        /// Check if vehicle has been correctly reseted
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="id">identifier intervention</param>
        /// <returns>housing action  status</returns>
        public async Task<HousingActionStatusEntity> CheckResetVehicle(string housingNumber, int id)
        {
            // The client takes the identifier first and the housing number second, the reverse of
            // this method's own order, so keep the order when editing.
            return await housingActionClient.CheckResetVehicle(id, housingNumber);
        }

        /// <summary>
        /// Gets the housing action.
        /// </summary>
        /// <param name="housingNumber">housing number</param>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="housingActionType">housing action type</param>
        /// <returns>HousingAction.</returns>
        public async Task<HousingAction> GetHousingAction(string housingNumber, int interventionId, HousingActionTypeEntity housingActionType)
        {
            // The type chooses which action is fetched; the result is returned as the client gives
            // it.
            return await housingActionClient.GetHousingAction(housingNumber, interventionId, housingActionType);
        }

        #endregion
    }
}
