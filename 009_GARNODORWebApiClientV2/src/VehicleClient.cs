using GARNODOR.BusinessObject;

using DaldeZo.Library.WebApi.Client;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle Vehicle.
    /// </summary>
    public class VehicleClient : BaseClient
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="VehicleClient"/>.
        /// </summary>
        /// <param name="baseUri">Utilisation locale ou distante.</param>
        /// <param name="token">Jeton d'authentification.</param>
        public VehicleClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Vehicles", token)
        {
        }

        /// <summary>
        /// Retourne un fichier à partir de l'id de fichier.
        /// </summary>
        /// <param name="registrationId">id de la carte grise.</param>
        /// <param name="fileId">id du fichier.</param>
        /// <returns>Fichière demandé.</returns>
        public async Task<File> GetFile(int registrationId, int fileId)
        {
            // There is no empty-response guard here.
            return JsonSerializerExtended.Deserialize<File>(await WebApiClient.Get($"{registrationId}/Files/{fileId}", string.Empty));
        }

        /// <summary>
        /// Retourne la liste des informations de fichier.
        /// </summary>
        /// <param name="registrationId">id de la carte grise.</param>
        /// <returns>Liste des informations de fichiers pour une carte grise.</returns>
        public async Task<Dictionary<int, File>> GetFilesInformations(int registrationId)
        {
            // JSON object keys are strings, so the map is read with string keys and then converted
            // to int; a key that is not numeric throws FormatException.
            return JsonSerializerExtended.Deserialize<Dictionary<string, File>>(await WebApiClient.Get($"{registrationId}/Files", string.Empty))
                .ToDictionary(obj => Convert.ToInt32(obj.Key), obj => obj.Value);
        }

        /// <summary>
        /// Retourne l'état de la portière du véhicule.
        /// </summary>
        /// <param name="idClient">Id du client.</param>
        /// <param name="housingNumber">Le numéro du boîtier.</param>
        /// <param name="housingTypeEmobilityEnum">EMobility speciality code</param>
        /// <returns>bool </returns>
        public async Task<bool?> GetVehicleDoorState(short idClient, string housingNumber, HousingTypeEmobilityEnum housingTypeEmobilityEnum)
        {
            // The housing number is not URL encoded, and the enum is sent by name.
            string query = "?";
            query += $"housingNumber={housingNumber}&";
            query += $"idClient={idClient}&";
            query += $"housingTypeEmobilityEnum={housingTypeEmobilityEnum}";
            // Null means the door state is unknown, which is different from false.
            return JsonSerializerExtended.Deserialize<bool?>(await WebApiClient.GetFromQuery("getVehicleDoorState", query));
        }
    }
}
