using GARNODOR.BusinessObject;
using GARNODOR.Entities;

using EMobility.Entities;

using DaldeZo.Library.WebApi.Client;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle HousingAction.
    /// </summary>
    public class HousingActionClient : BaseClient
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="HousingActionClient"/> class.
        /// </summary>
        /// <param name="baseUri"></param>
        /// <param name="token"></param>
        public HousingActionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/HousingActions", token)
        {
        }

        /// <summary>
        /// Check le status Hardware d'une housing.
        /// </summary>
        /// <param name="housingNumber">Numéro du hardware.</param>
        /// <param name="interventionId">Id de l'intervention.</param>
        /// <param name="hasStopBooking">Indique si l'on doit envoyer l'ordre STOP-BOOKING.</param>
        /// <param name="hasDeleteBooking">Indique si l'on doit envoyer l'ordre DELETE-BOOKING.</param>
        /// <returns>Key => Hardware load state, Value => Hardware command state.</returns>
        [Obsolete]
        public async Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicle(string housingNumber, int interventionId, bool hasStopBooking, bool hasDeleteBooking)
        {
            // Values are interpolated without URL encoding, so a housing number containing '&',
            // '=' or '#' would split or truncate the query. Booleans format as "True"/"False".
            string query = $"?housingNumber={housingNumber}&hasStopBooking={hasStopBooking}&hasDeleteBooking={hasDeleteBooking}";
            string stringResult = await WebApiClient.GetFromQuery($"{interventionId}/CheckPrepareVehicle", query);

            // An empty reply is not treated as an error: the caller gets the status enum's default
            // value paired with PrepareVehicle as the action type.
            if (string.IsNullOrEmpty(stringResult))
            {
                return new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(
                    default,
                    HousingActionTypeEntity.PrepareVehicle);
            }

            // The body must be a serialized KeyValuePair: Key is the load status, Value the action
            // type the server reports.
            return JsonSerializerExtended.Deserialize<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>>(stringResult);
        }

        /// <summary>
        /// Check le status Hardware d'une housing.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="housingNumber">Numéro du hardware.</param>
        /// <returns>Status de la housing action.</returns>
        public async Task<HousingActionStatusEntity> CheckResetVehicle(int id, string housingNumber)
        {
            // The housing number goes unencoded into the query; the intervention id is carried in
            // the path.
            string query = $"?housingNumber={housingNumber}";
            string stringResult = await WebApiClient.GetFromQuery($"{id}/CheckResetVehicle", query);

            // An empty reply yields default, the enum's zero value, which callers cannot tell
            // apart from a real status of zero.
            if (string.IsNullOrEmpty(stringResult))
            {
                return default;
            }

            return JsonSerializerExtended.Deserialize<HousingActionStatusEntity>(stringResult);
        }

        /// <summary>
        /// Récupère la dernière housingAction non annulée d'un type.
        /// </summary>
        /// <param name="housingNumber">Numéro du Hardware.</param>
        /// <param name="interventionId">Intervention Id</param>
        /// <param name="housingActionType">Type de la housingAction à récupérer.</param>
        /// <returns>HousingAction.</returns>
        public async Task<HousingAction> GetHousingAction(string housingNumber, int interventionId, HousingActionTypeEntity housingActionType)
        {
            // The enum formats by name (e.g. PrepareVehicle), so the server must parse names, not
            // numeric values.
            string query = $"?housingNumber={housingNumber}&housingActionType={housingActionType}";
            string stringResult = await WebApiClient.GetFromQuery($"{interventionId}/GetHousingAction", query);

            // Null means no matching housing action was returned.
            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<HousingAction>(stringResult);
        }

        /// <summary>
        /// Récupère la dernière housingInformationType utilisé.
        /// </summary>
        /// <param name="housingNumber">Numéro du Hardware.</param>
        /// <param name="interventionId">Intervention Id</param>
        /// <returns>HousingInformationEntityType.</returns>
        public async Task<HousingInformationEntityType?> GetHousingInformationType(string housingNumber, int interventionId)
        {
            // The intervention id goes in the path and the housing number in the query.
            string query = $"?housingNumber={housingNumber}";
            string stringResult = await WebApiClient.GetFromQuery($"{interventionId}/GetHousingInformationType", query);

            // Null here means no information type was recorded, which a nullable enum lets callers
            // see separately from its zero value.
            if (string.IsNullOrEmpty(stringResult))
            {
                return null;
            }

            return JsonSerializerExtended.Deserialize<HousingInformationEntityType?>(stringResult);
        }

        /// <summary>
        /// Supprime l'information en mémoire du Type d'information récupérée
        /// </summary>
        /// <param name="interventionId">id de l'intervention</param>
        /// <param name="housingInformationEntityType">Type de d'information </param>
        /// <param name="housingActionType">type de l'action à demander</param>
        public async Task RemoveHousingInformationType(int interventionId, HousingInformationEntityType housingInformationEntityType, HousingActionTypeEntity housingActionType)
        {
            // The intervention id is sent twice, in the path and in the query; both must stay in
            // step. The enum values are sent by name.
            string query = $"?interventionId={interventionId}&housingInformationEntityType={housingInformationEntityType}&housingActionType={housingActionType}";
            // The response body is ignored; only the request's side effect matters to the caller.
            await WebApiClient.GetFromQuery($"{interventionId}/RemoveHousingInformationType", query);
        }

        /// <summary>
        /// Check le status Hardware d'une housing.
        /// </summary>
        /// <param name="housingNumber">Numéro du hardware.</param>
        /// <param name="interventionId">Id de l'intervention.</param>
        /// <param name="hasStopBooking">Indique si l'on doit envoyer l'ordre STOP-BOOKING.</param>
        /// <param name="hasDeleteBooking">Indique si l'on doit envoyer l'ordre DELETE-BOOKING.</param>
        /// <returns>Key => Hardware load state, Value => Hardware command state.</returns>
        public async Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicleBooking(string housingNumber, int interventionId, bool hasStopBooking, bool hasDeleteBooking)
        {
            // Same query shape as CheckPrepareVehicle, but a different endpoint; the flags say
            // whether STOP-BOOKING and DELETE-BOOKING orders are sent.
            string query = $"?housingNumber={housingNumber}&hasStopBooking={hasStopBooking}&hasDeleteBooking={hasDeleteBooking}";
            string stringResult = await WebApiClient.GetFromQuery($"{interventionId}/CheckPrepareVehicleBooking", query);

            if (string.IsNullOrEmpty(stringResult))
            {
                // An empty reply gives the PENDING status paired with PrepareVehicle.
                return new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(
                    HousingActionStatusEntity.PENDING,
                    HousingActionTypeEntity.PrepareVehicle);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>>(stringResult);
        }

        /// <summary>
        /// Check le status Hardware d'une housing pour les actions de la securité.
        /// </summary>
        /// <param name="housingNumber">Numéro du hardware.</param>
        /// <param name="interventionId">Id de l'intervention.</param>
        /// <returns>Key => Hardware load state, Value => Hardware command state.</returns>
        public async Task<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>> CheckPrepareVehicleActions(string housingNumber, int interventionId)
        {
            // Only the housing number is sent; there are no booking flags for this endpoint.
            string query = $"?housingNumber={housingNumber}";
            string stringResult = await WebApiClient.GetFromQuery($"{interventionId}/CheckPrepareVehicleActions", query);

            if (string.IsNullOrEmpty(stringResult))
            {
                // An empty reply falls back to the PENDING status with PrepareVehicle, like the
                // other prepare checks.
                return new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(
                    HousingActionStatusEntity.PENDING,
                    HousingActionTypeEntity.PrepareVehicle);
            }

            return JsonSerializerExtended.Deserialize<KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>>(stringResult);
        }
    }
}
