using EMobility.BusinessObject;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for validation intervention data access
    /// </summary>
    public interface IValidationInterventionDataAccess
    {
        /// <summary>
        /// Set intervention as aborted
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="comment">comment</param>
        /// <returns>result of API</returns>
        Task<KeyValuePair<bool, Intervention>> AbortIntervention(int id, string comment);

        /// <summary>
        /// Check if the intervention is finished
        /// </summary>
        /// <param name="id">id of the intervention</param>
        /// <returns>the booking</returns>
        Task<Booking> CheckBookingIsFinished(int id);

        /// <summary>
        /// Check if the intervention is started
        /// </summary>
        /// <param name="id">id of the intervention</param>
        /// <returns>the booking if it can</returns>
        Task<Booking> CheckBookingIsStarted(int id);

        /// <summary>
        /// Check if the vehicle is functionality
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="kilometer">current vehicle kilometer</param>
        /// <returns>task</returns>
        Task CheckCanFunctionality(int id, int kilometer);

        /// <summary>
        /// Check if the kilometer is available
        /// </summary>
        /// <param name="id">intervention id</param>
        /// <param name="kilometer">vehicle kilometer</param>
        /// <returns>true if kilometer is available</returns>
        Task<bool> CheckCanKilometerAvailable(int id, int kilometer);

        /// <summary>
        /// Check the vehicle engine state
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>housing information</returns>
        Task<HousingInformation> CheckEngineState(int id);

        /// <summary>
        /// Check the vehicle keybox functionality
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>keybox functionality</returns>
        Task<HousingInformation> CheckKeyBoxFunctionality(int id);

        /// <summary>
        /// Check the vehicle stop key functionality
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <returns>stop key functionality</returns>
        Task<HousingInformation> CheckStopKeyFunctionality(int id);

        /// <summary>
        /// Ends the intervention.
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <param name="comment">comment</param>
        /// <returns>result of API</returns>
        Task<KeyValuePair<bool, Intervention>> EndIntervention(int id, string comment);

        /// <summary>
        /// Opens or close the vehicle.
        /// </summary>
        /// <param name="id">intervention identifier</param>
        /// <param name="isOpening">if is opening</param>
        /// <param name="isForced">if force</param>
        /// <returns>task</returns>
        Task OpenCloseVehicle(int id, bool isOpening, bool isForced = false);

        /// <summary>
        /// Prepares the specific intervention.
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>Result of API</returns>
        Task<KeyValuePair<bool, Intervention>> PrepareIntervention(int id);

        /// <summary>
        /// Prepares the vehicle.
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>Tuple of data</returns>
        Task<Tuple<bool, bool, Intervention>> PrepareVehicle(int id);

        /// <summary>
        /// Request the kilometer to the vehicle
        /// </summary>
        /// <param name="interventionId">identifier of intervention</param>
        /// <returns>date of the request</returns>
        Task<DateTime> RequestKilometer(int interventionId);

        /// <summary>
        /// Reset the vehicle.
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>task</returns>
        Task ResetVehicle(int id);

        /// <summary>
        /// Set vehicle sheet
        /// </summary>
        /// <param name="id">Intervention Identifier</param>
        /// <returns>Result of API</returns>
        Task<KeyValuePair<bool, Intervention>> SetVehicleSheet(int id);

        /// <summary>
        /// Stop the session of the current session
        /// </summary>
        /// <param name="id">identifier of intervention</param>
        /// <returns>the relase booking at</returns>
        Task<DateTime> StopStartedBooking(int id);

        /// <summary>
        /// Verifies the open/close vehicle.
        /// </summary>
        /// <param name="intervention">The intervention.</param>
        /// <param name="housingActionType">Type of housing action</param>
        /// <returns>Housing action</returns>
        Task<HousingAction> VerifyOpenCloseRequest(Intervention intervention, HousingActionTypeEntity housingActionType);

        /// <summary>
        /// Verifies the vehicle is available
        /// </summary>
        /// <param name="interventionId">The intervention.</param>
        /// <returns>HousingInformation</returns>
        Task<HousingInformation> VerifyRequestKilometer(int interventionId);

        /// <summary>
        /// Gets the housing action history of the intervention
        /// </summary>
        /// <param name="interventionId">The intervention id</param>
        /// <returns>The housing action history</returns>
        Task<List<HousingActionHistory>> GetHistory(int interventionId);
    }
}
