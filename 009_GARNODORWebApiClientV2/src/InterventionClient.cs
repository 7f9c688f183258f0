using GARNODOR.BusinessObject;

using DaldeZo.Library.WebApi.Client;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle Intervention.
    /// </summary>
    public class InterventionClient : BaseClient
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="InterventionClient"/>.
        /// </summary>
        /// <param name="baseUri">Utilisation locale ou distante.</param>
        /// <param name="token">Jeton d'authentification.</param>
        public InterventionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Interventions", token)
        {
        }

        /// <summary>
        /// Liste des Interventions d'un technicien
        /// </summary>
        /// <param name="technicianId"></param>
        /// <returns>Liste des interventions</returns>
        public async Task<List<Intervention>> List(int technicianId)
        {
            // The query is built by hand and the id is an int, so it needs no encoding.
            string paramToPass = "?";
            paramToPass += $"technicianId={technicianId}";
            var stringResult = await WebApiClient.GetFromQuery(string.Empty, paramToPass);
            // An empty reply becomes an empty list, never null, so callers can enumerate without a
            // check.
            return string.IsNullOrEmpty(stringResult) ? new List<Intervention>() : JsonSerializerExtended.Deserialize<List<Intervention>>(stringResult);
        }

        /// <summary>
        /// Mise à jour d'une ressource existante.
        /// </summary>
        /// <param name="id">Identifiant de l'item.</param>
        /// <param name="itemToUpdate">Intervention avec nouvelles valeurs.</param>
        /// <returns>Item modifié si client connecté.</returns>
        public async Task<Intervention> Update(int id, Intervention itemToUpdate)
        {
            // The id in the path and the id inside the body are not checked against each other
            // here.
            string content = await WebApiClient.Put(id.ToString(), itemToUpdate);
            // No empty-response guard: whatever the deserializer does with empty content is passed
            // straight on to the caller.
            return JsonSerializerExtended.Deserialize<Intervention>(content);
        }
    }
}
