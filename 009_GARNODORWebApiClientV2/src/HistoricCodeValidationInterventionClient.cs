using GARNODOR.BusinessObject;

using DaldeZo.Library.WebApi.Client;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Client Web API pour les vérifications des codes historique
    /// </summary>
    public class HistoricCodeValidationInterventionClient : BaseClient
    {
        /// <summary>
        /// Constructeur standard
        /// </summary>
        /// <param name="baseUri"></param>
        /// <param name="token"></param>
        public HistoricCodeValidationInterventionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/HistoricCodeValidationInterventions", token)
        {
        }

        /// <summary>
        /// Création d'un code de vérification
        /// </summary>
        /// <param name="itemToCreate">Code de vérification à créer</param>
        /// <returns>Item créé si client connecté</returns>
        public async Task<KeyValuePair<bool, HistoricCodeValidationIntervention>> Create(HistoricCodeValidationIntervention itemToCreate)
        {
            // The item is posted to the controller root, so the relative path is empty and the
            // whole route comes from the base "V2/GARNODOR/HistoricCodeValidationInterventions".
            string content = await WebApiClient.Post(string.Empty, itemToCreate);
            // No empty-response guard here, unlike the other clients; the reply is deserialized as
            // is, with the flag in Key and the created item in Value.
            return JsonSerializerExtended.Deserialize<KeyValuePair<bool, HistoricCodeValidationIntervention>>(content);
        }
    }
}
