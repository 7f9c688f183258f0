using GARNODOR.BusinessObject;

using EMobility.BusinessObject;

using DaldeZo.Library.WebApi.Client;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Client Web API pour les hardwares et UAD.
    /// </summary>
    public class ValidationInterventionClient : BaseClient
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="ValidationInterventionClient"/>.
        /// </summary>
        /// <param name="baseUri">Utilisation locale ou distante.</param>
        /// <param name="token">Jeton d'authentification.</param>
        public ValidationInterventionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Interventions", token)
        {
        }

        /// <summary>
        /// Abort Intervention.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <param name="comment">Comment.</param>
        /// <returns>True => Intervention Aborted</returns>
        public async Task<KeyValuePair<bool, Intervention>> AbortIntervention(int id, string comment)
        {
            // This shares the "V2/GARNODOR/Interventions" base with InterventionClient; all actions
            // are POSTs to "{id}/action". The comment string is the request body.
            string stringResult = await WebApiClient.Post($"{id}/abortIntervention", comment);

            // An empty reply is read as "not aborted", with no intervention returned.
            if (string.IsNullOrEmpty(stringResult))
            {
                return new KeyValuePair<bool, Intervention>(false, null);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Check if a booking is finished, then retrieve RestitutionDate from hardware. => Booking.ResititutionDate
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <returns>Updated booking (null if not any finished booking, so no update of the booking) with restitution date set if retrieved</returns>
        public async Task<Booking> CheckBookingIsFinished(int id)
        {
            // This route is spelled "heckBookingIsFinished", without the leading 'c', and must
            // match the server's route exactly as written.
            string stringResult = await WebApiClient.Post($"{id}/heckBookingIsFinished", string.Empty);

            // Null means no finished booking, so nothing on the booking was updated.
            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<Booking>(stringResult);
        }

        /// <summary>
        /// Check if the booking is started then retrieve OpeningDate and ClosingDate from hardware => Booking.OpeningDate / Booking.ClosingDate.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <returns>Updated booking (null if not any started booking, so no update of the booking) with opeing and closing date set if retrieved.</returns>
        public async Task<Booking> CheckBookingIsStarted(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/checkBookingIsStarted", string.Empty);

            // Null means no started booking was found.
            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<Booking>(stringResult);
        }

        /// <summary>
        /// Verify if the hardware report the good information for the functional check depend of the ticket type.
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        /// <param name="kilometer">Kilometers to verify.</param>
        public async Task CheckCanFunctionality(int interventionId, int kilometer)
        {
            // Only Kilometer is set; the other request fields stay at their defaults.
            FunctionalCheckPostRequest request = new FunctionalCheckPostRequest()
            {
                InterventionId = interventionId,
                Kilometer = kilometer
            };

            // The response is ignored, so only an exception from Post can signal a failure.
            await WebApiClient.Post($"{interventionId}/checkCanFunctionality", request);
        }

        /// <summary>
        /// Verify if the hardware report the good kilometers for the functional check.
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        /// <param name="kilometer">Kilometers to verify.</param>
        /// <returns>Returns if verification is successfull.</returns>
        public async Task<bool> CheckCanKilometerAvailable(int interventionId, int kilometer)
        {
            FunctionalCheckPostRequest request = new FunctionalCheckPostRequest()
            {
                InterventionId = interventionId,
                Kilometer = kilometer
            };

            // The same request shape as CheckCanFunctionality, but this call reads back a result.
            string stringResult = await WebApiClient.Post($"{interventionId}/checkCanKilometerAvailable", request);
            // An empty reply counts as a failed check.
            return string.IsNullOrEmpty(stringResult) ? false : JsonSerializerExtended.Deserialize<bool>(stringResult);
        }

        /// <summary>
        /// Verify if the hardware can compute the energy percentage left.
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        /// <returns>Returns if verification is successfull.</returns>
        public async Task<bool> CheckCanComputeEnergyPercentageLeft(int interventionId)
        {
            string stringResult = await WebApiClient.Post($"{interventionId}/checkCanComputeEnergyPercentageLeft", string.Empty);
            // An empty reply counts as false.
            return string.IsNullOrEmpty(stringResult) ? false : JsonSerializerExtended.Deserialize<bool>(stringResult);
        }

        /// <summary>
        /// Check EngineState a housing.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <returns>States of the hardware</returns>
        public async Task<HousingInformation> CheckEngineState(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/checkEngineState", string.Empty);

            // Null means no hardware information was returned; the same pattern is used for the
            // key box and stop key checks.
            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<HousingInformation>(stringResult);
        }

        /// <summary>
        /// Check le status Hardware d'une housing.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <returns>States of the hardware</returns>
        public async Task<HousingInformation> CheckKeyBoxFunctionality(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/checkKeyBoxFunctionality", string.Empty);

            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<HousingInformation>(stringResult);
        }

        /// <summary>
        /// Verify the stop key functionality of the hardware.
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        /// <returns>The housing information.</returns>
        public async Task<HousingInformation> CheckStopKeyFunctionality(int interventionId)
        {
            string stringResult = await WebApiClient.Post($"{interventionId}/checkStopKeyFunctionality", string.Empty);

            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<HousingInformation>(stringResult);
        }

        /// <summary>
        /// End Intervention.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <param name="comment">Comment.</param>
        /// <returns>True => Intervention End</returns>
        public async Task<KeyValuePair<bool, Intervention>> EndIntervention(int id, string comment)
        {
            // Same reply contract as AbortIntervention: empty means false with no intervention.
            string stringResult = await WebApiClient.Post($"{id}/endIntervention", comment);

            if (string.IsNullOrEmpty(stringResult))
            {
                return new KeyValuePair<bool, Intervention>(false, null);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Open or Close the vehicle.
        /// </summary>
        /// <param name="id">Id de l'intervention.</param>
        /// <param name="isOpening">Flag d'ouverture.</param>
        /// <param name="isForced">Flag de forçage</param>
        public async Task OpenCloseVehicle(int id, bool isOpening, bool isForced)
        {
            // The id is sent both in the path and in the body.
            OpenCloseVehiclePostRequest request = new OpenCloseVehiclePostRequest
            {
                Id = id,
                IsOpening = isOpening,
                IsForced = isForced

            };

            await WebApiClient.Post($"{id}/openCloseVehicle", request);
        }

        /// <summary>
        /// Cloture de la préparation du véhucle.
        /// </summary>
        /// <param name="id">Ticket's id.</param>
        /// <returns>True=> véhicule prêt.</returns>
        public async Task<KeyValuePair<bool, Intervention>> PrepareIntervention(int id)
        {
            // An empty reply reads as "vehicle not ready".
            string stringResult = await WebApiClient.Post($"{id}/prepareIntervention", string.Empty);

            if (string.IsNullOrEmpty(stringResult))
            {
                return new KeyValuePair<bool, Intervention>(false, null);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Cloture de la préparation du véhucle.
        /// </summary>
        /// <param name="id">Ticket's id.</param>
        /// <returns>Item1 => True=> HardResetPerformed.
        /// Item 2 => True=> véhicule prêt.
        /// Item 3 => Configuration.</returns>
        [Obsolete]
        public async Task<Tuple<bool, bool, Intervention>> PrepareVehicle(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/prepareVehicle", string.Empty);

            // Unlike the KeyValuePair methods, an empty reply here gives a null Tuple, so callers
            // must null-check before reading its items.
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<Tuple<bool, bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Cloture de la préparation du véhucle.
        /// </summary>
        /// <param name="id">Ticket's id.</param>
        /// <returns>Item1 => True=> HardResetPerformed.
        /// Item 2 => True=> véhicule prêt.
        /// Item 3 => Configuration.</returns>
        public async Task<Tuple<bool, bool, Intervention>> PrepareVehicleBooking(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/prepareVehicleBooking", string.Empty);

            // Same contract as the obsolete PrepareVehicle, but through the booking endpoint.
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<Tuple<bool, bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Cloture de la préparation du véhucle.
        /// </summary>
        /// <param name="id">Ticket's id.</param>
        /// <returns>Intervention mise à jour.</returns>
        public async Task<Intervention> PrepareVehicleActions(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/prepareVehicleActions", string.Empty);

            // Null means no updated intervention was returned.
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<Intervention>(stringResult);
        }

        /// <summary>
        /// Requested for a kilometer reading from hardware. RequestedKilometerDate
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        /// <returns>Requested Kilometer Date</returns>
        public async Task<DateTime> RequestKilometer(int interventionId)
        {
            string stringResult = await WebApiClient.Post($"{interventionId}/requestKilometer", string.Empty);
            // No empty guard, unlike the check methods: the reply must hold a date.
            return JsonSerializerExtended.Deserialize<DateTime>(stringResult);
        }

        /// <summary>
        /// Hard or soft Reset a vehicle.
        /// </summary>
        /// <param name="id">Id de l'intervention.</param>
        public async Task ResetVehicle(int id)
        {
            // The response is discarded.
            await WebApiClient.Post($"{id}/resetVehicle", string.Empty);
        }

        /// <summary>
        /// Report vehicle sheet.
        /// </summary>
        /// <param name="id">The intervention Id.</param>
        /// <returns>True => Vehicle sheet set.</returns>
        public async Task<KeyValuePair<bool, Intervention>> SetVehicleSheet(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/setVehicleSheet", string.Empty);
            // An empty reply gives false with a null intervention.
            if (string.IsNullOrEmpty(stringResult))
            {
                return new KeyValuePair<bool, Intervention>(false, null);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<bool, Intervention>>(stringResult);
        }

        /// <summary>
        /// Stop a started booking.
        /// </summary>
        /// <param name="id">Id de l'intervention.</param>
        /// <returns>Returns requested booking date if open request or now if close request.</returns>
        public async Task<DateTime> StopStartedBooking(int id)
        {
            string stringResult = await WebApiClient.Post($"{id}/stopStartedBooking", string.Empty);
            // The reply must contain a date: the requested booking date for an open, or the
            // current time for a close.
            return JsonSerializerExtended.Deserialize<DateTime>(stringResult);
        }

        /// <summary>
        /// Verify request open/close on housing and return the HousingAction.
        /// </summary>
        /// <param name="intervention">The intervention.</param>
        /// <param name="housingActionType">The housing action type.</param>
        /// <returns>HousingAction.</returns>
        public async Task<HousingAction> VerifyOpenCloseRequest(Intervention intervention, Entities.HousingActionTypeEntity housingActionType)
        {
            VerifyOpenCloseGetRequest getRequest = new VerifyOpenCloseGetRequest
            {
                Intervention = intervention,
                HousingActionType = housingActionType
            };

            // A null intervention gives an empty id, producing the path "/verifyOpenCloseRequest".
            string stringResult = await WebApiClient.Post($"{getRequest.Intervention?.Id}/verifyOpenCloseRequest", getRequest);

            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<HousingAction>(stringResult);
        }

        /// <summary>
        /// Verify request Kilometer on hardware.
        /// </summary>
        /// <param name="interventionId">Intervention Id</param>
        /// <returns>The kilometer requested.</returns>
        public async Task<HousingInformation> VerifyRequestKilometer(int interventionId)
        {
            string stringResult = await WebApiClient.Post($"{interventionId}/verifyRequestKilometer", string.Empty);
            // default is null for this reference type.
            return string.IsNullOrEmpty(stringResult) ? default : JsonSerializerExtended.Deserialize<HousingInformation>(stringResult);
        }

        /// <summary>
        /// Check the energy percentage left reported by the hardware.
        /// </summary>
        /// <param name="interventionId">Intervention Id.</param>
        public async Task<bool> CheckEnergyPercentageLeft(int interventionId)
        {
            string stringResult = await WebApiClient.Post($"{interventionId}/checkEnergyPercentageLeft", string.Empty);
            // An empty reply counts as false.
            return string.IsNullOrEmpty(stringResult) ? false : JsonSerializerExtended.Deserialize<bool>(stringResult);
        }

        /// <summary>
        /// Verify energy battery left.
        /// </summary>
        /// <param name="interventionId">Id identifiant de l'intervention.</param>
        /// <param name="energyPercentageLeft">Pourcentage d'énergie restant dans la batterie.</param>
        public async Task VerifyEnergyPercentageLeft(int interventionId, int energyPercentageLeft)
        {
            // Only EnergyPercentageLeft is set; Kilometer stays at its default. Nothing in this
            // method restricts the value to 0–100.
            FunctionalCheckPostRequest request = new FunctionalCheckPostRequest()
            {
                InterventionId = interventionId,
                EnergyPercentageLeft = energyPercentageLeft
            };
            await WebApiClient.Post($"{interventionId}/verifyEnergyPercentageLeft", request);
        }
    }
}
