namespace GARNODOR.Mobile.DataAccess.Mock
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using GARNODOR.BusinessObject;
    using GARNODOR.Entities;
    using GARNODOR.Mobile.IDataAccess;

    /// <summary>
    /// Json file housing action data access.
    /// </summary>
    public class JsonFileHousingActionDataAccess : IHousingActionDataAccess
    {
        /// <summary>
        /// Checks the prepare vehicle: the mocked box has always carried out the preparation.
        /// </summary>
        /// <returns>The housing action status and the housing action type.</returns>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="interventionId">Intervention identifier.</param>
        /// <param name="hasStopBooking">Has started booking.</param>
        /// <param name="hasDeleteBooking">Has deleted booking.</param>
        public async Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicle(string housingNumber, int interventionId, bool hasStopBooking, bool hasDeleteBooking)
        {
            // Waits one second so the check behaves like a remote call before answering.
            await Task.Delay(1000);

            return new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(HousingActionStatusEntity.DONE, HousingActionTypeEntity.PrepareVehicle);
        }

        /// <summary>
        /// Checks the reset vehicle: the mocked box has always carried out the reset.
        /// </summary>
        /// <returns>The housing action status.</returns>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="id">Intervention identifier.</param>
        public async Task<HousingActionStatusEntity> CheckResetVehicle(string housingNumber, int id)
        {
            await Task.Delay(1000);

            return HousingActionStatusEntity.DONE;
        }

        /// <summary>
        /// Gets the housing action: the action of the asked type, already carried out by the
        /// mocked box.
        /// </summary>
        /// <returns>The housing action.</returns>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="interventionId">Intervention identifier.</param>
        /// <param name="housingActionType">Housing action type.</param>
        public async Task<HousingAction> GetHousingAction(string housingNumber, int interventionId, HousingActionTypeEntity housingActionType)
        {
            await Task.Delay(1000);

            return new HousingAction()
            {
                ActionType = housingActionType,
                Date = DateTime.Now,
                HousingNumber = housingNumber,
                InterventionId = interventionId,
                Status = HousingActionStatusEntity.DONE
            };
        }
    }
}
