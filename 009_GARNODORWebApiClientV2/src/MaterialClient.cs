using GARNODOR.BusinessObject;

using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle Material.
    /// </summary>
    public class MaterialClient : BaseClient
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="MaterialClient"/>.
        /// </summary>
        /// <param name="baseUri">Utilisation locale ou distante.</param>
        /// <param name="token">Jeton d'authentification.</param>
        public MaterialClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Materials", token)
        {
        }

        /// <summary>
        /// Récupère une ressource suivant son module.
        /// </summary>
        /// <param name="housing">Housing of Material.</param>
        /// <returns>Liste des matériels.</returns>
        public async Task<List<Material>> ListFromHousing(string housing)
        {
            string paramToPass = "?";
            // The housing value is not URL encoded.
            paramToPass += $"housing={housing}";
            // There is no empty-response fallback here, unlike InterventionClient.List; the raw
            // reply goes straight to the deserializer.
            return JsonSerializerExtended.Deserialize<List<Material>>(await WebApiClient.GetFromQuery(string.Empty, paramToPass));
        }
    }
}
