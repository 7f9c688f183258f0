using System;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using System.Threading.Tasks;
using System.Collections.Generic;
using GARNODOR.WebApi.Client.V2;
using GARNODOR.WebApi.Client.V2.Admin;
using EMobility.BusinessObject;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Class for validation intervention
    /// </summary>
    public class ValidationInterventionDataAccess : BaseDataAccess, IValidationInterventionDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private readonly ValidationInterventionClient validationInterventionClient;

        /// <summary>
        /// The API client for the housing action history.
        /// </summary>
        private readonly HousingActionHistoryClient housingActionHistoryClient;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationInterventionDataAccess"/> class.
        /// </summary>
        public ValidationInterventionDataAccess(ValidationInterventionClient validationInterventionClient, HousingActionHistoryClient housingActionHistoryClient)
        {
            this.housingActionHistoryClient = housingActionHistoryClient;
            // A null client is kept as given and only fails when a method is first called.
            this.validationInterventionClient = validationInterventionClient;
        }

        #endregion

        #region IValidationInterventionDataAccess implementation

        /// <summary>
        /// Set intervention as aborted
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="comment">comment</param>
        /// <returns>result of API</returns>
        public async Task<KeyValuePair<bool, Intervention>> AbortIntervention(int id, string comment)
        {
            // The bool key and the intervention come from the client as they are; this layer does
            // not read them.
            return await validationInterventionClient.AbortIntervention(id, comment);
        }

        /// <summary>
        /// Check if the intervention is finished
        /// </summary>
        ///  <param name="id">id of the intervention</param>
        /// <returns>the booking</returns>
        public async Task<Booking> CheckBookingIsFinished(int id)
        {
            // Returns the booking from the client; this method makes no decision of its own.
            return await validationInterventionClient.CheckBookingIsFinished(id);
        }

        /// <summary>
        /// Check if the intervention is started
        /// </summary>
        ///  <param name="id">id of the intervention</param>
        ///  <returns>the booking if it can</returns>
        public async Task<Booking> CheckBookingIsStarted(int id)
        {
            // Like the finished check, this does no work of its own and relies on the client.
            return await validationInterventionClient.CheckBookingIsStarted(id);
        }

        /// <summary>
        /// Check if the vehicle is functionality
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="kilometer">current vehicle kilometer</param>
        /// <returns>task</returns>
        public async Task CheckCanFunctionality(int id, int kilometer)
        {
            // Gives back no result, so the caller only learns of a failure through an exception.
            await validationInterventionClient.CheckCanFunctionality(id, kilometer);
        }

        /// <summary>
        /// Check if the kilometer is available (if an intervention is acquitted/annuled on the booking which valid the kilometer)
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="kilometer">vehicle kilometer</param>
        /// <returns>true if kilometer is available</returns>
        public async Task<bool> CheckCanKilometerAvailable(int id, int kilometer)
        {
            // The kilometer is passed through with no range check in this layer.
            return await validationInterventionClient.CheckCanKilometerAvailable(id, kilometer);
        }

        /// <summary>
        /// Check the vehicle engine state
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>housing information</returns>
        public async Task<HousingInformation> CheckEngineState(int id)
        {
            // The engine state check returns a housing information object, as the keybox and stop
            // key checks do.
            return await validationInterventionClient.CheckEngineState(id);
        }

        /// <summary>
        /// Check the vehicle keybox functionality
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>keybox functionality</returns>
        public async Task<HousingInformation> CheckKeyBoxFunctionality(int id)
        {
            // Same return type as the engine check, so callers have to know which check produced
            // the object.
            return await validationInterventionClient.CheckKeyBoxFunctionality(id);
        }

        /// <summary>
        /// Check the vehicle stop key functionality
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>stop key functionality</returns>
        public async Task<HousingInformation> CheckStopKeyFunctionality(int id)
        {
            // Passes the identifier through and returns the client's result unchanged.
            return await validationInterventionClient.CheckStopKeyFunctionality(id);
        }

        /// <summary>
        /// Ends the intervention.
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <param name="comment">comment</param>
        /// <returns>result of API</returns>
        public async Task<KeyValuePair<bool, Intervention>> EndIntervention(int id, string comment)
        {
            // Has the same signature as the abort call; only the client method differs, so the two
            // are easy to swap by mistake.
            return await validationInterventionClient.EndIntervention(id, comment);
        }

        /// <summary>
        /// Opens or close the vehicle.
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <param name="isOpening">if is opening</param>
        /// <param name="isForced">if force</param>
        /// <returns>task</returns>
        public async Task OpenCloseVehicle(int id, bool isOpening, bool isForced)
        {
            // The two flags are passed in the same order the client takes them; swapping them
            // would change whether the vehicle opens and whether the action is forced.
            await validationInterventionClient.OpenCloseVehicle(id, isOpening, isForced);
        }

        /// <summary>
        /// Prepares the specific intervention.
        /// </summary>
        /// <returns>Result of API</returns>
        /// <param name="id">Intervention Identifier</param>
        public async Task<KeyValuePair<bool, Intervention>> PrepareIntervention(int id)
        {
            // The bool key and the intervention come from the client and are not looked at here.
            return await validationInterventionClient.PrepareIntervention(id);
        }

        /// <summary>
        /// Prepares the vehicle.
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>Tuple of data</returns>
        public async Task<Tuple<bool, bool, Intervention>> PrepareVehicle(int id)
        {
            // The two bools and the intervention are returned in the order the client gives them.
            return await validationInterventionClient.PrepareVehicle(id);
        }

        /// <summary>
        /// Request the kilometer to the vehicle
        /// </summary>
        /// <param name="interventionId">identifier of intervention</param>
        /// <returns>date of the request</returns>
        public async Task<DateTime> RequestKilometer(int interventionId)
        {
            // The date of the request is returned; the kilometer value itself is not.
            return await validationInterventionClient.RequestKilometer(interventionId);
        }

        /// <summary>
        /// Reset the vehicle.
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>task</returns>
        public async Task ResetVehicle(int id)
        {
            // Gives back no result, so only an exception shows that the reset failed.
            await validationInterventionClient.ResetVehicle(id);
        }

        /// <summary>
        /// Set vehicle sheet
        /// </summary>
        /// <returns>Result of API</returns>
        /// <param name="id">Intervention Identifier</param>
        public async Task<KeyValuePair<bool, Intervention>> SetVehicleSheet(int id)
        {
            // The pair comes from the client and is not read here.
            return await validationInterventionClient.SetVehicleSheet(id);
        }

        /// <summary>
        /// Stop the session of the current session
        /// </summary>
        /// <param name="id">identifier of intervention</param>
        /// <returns>the relase booking at</returns>
        public async Task<DateTime> StopStartedBooking(int id)
        {
            // Returns the release time the client gives back for the booking.
            return await validationInterventionClient.StopStartedBooking(id);
        }

        /// <summary>
        /// Verifies the open/close vehicle.
        /// </summary>
        /// <param name="intervention">The intervention.</param>
        /// <param name="housingActionType">Type of housing action</param>
        /// <returns>Housing action</returns>
        public async Task<HousingAction> VerifyOpenCloseRequest(Intervention intervention, HousingActionTypeEntity housingActionType)
        {
            // Takes the whole intervention rather than an identifier; it is passed through as
            // given.
            return await validationInterventionClient.VerifyOpenCloseRequest(intervention, housingActionType);
        }

        /// <summary>
        /// Verifies the vehicle is available
        /// </summary>
        /// <param name="interventionId">The intervention.</param>
        /// <returns>HousingInformation</returns>
        public async Task<HousingInformation> VerifyRequestKilometer(int interventionId)
        {
            // Returns housing information, not a kilometer value.
            return await validationInterventionClient.VerifyRequestKilometer(interventionId);
        }

        /// <summary>
        /// Gets the housing action history of the intervention
        /// </summary>
        /// <param name="interventionId">The intervention id</param>
        /// <returns>The housing action history</returns>
        public Task<List<HousingActionHistory>> GetHistory(int interventionId)
        {
            return housingActionHistoryClient.GetHousingHistoryByInterventionId(interventionId);
        }
        #endregion
    }
}
