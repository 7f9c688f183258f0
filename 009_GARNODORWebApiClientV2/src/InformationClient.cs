using DaldeZo.Library.WebApi.Client;

using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to Information.
    /// </summary>
    public class InformationClient : BaseClient
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="InformationClient"/>.
        /// </summary>
        /// <param name="baseUri">Utilisation locale ou distante.</param>
        /// <param name="token">Jeton d'authentification.</param>
        public InformationClient(string baseUri, string token) : base(baseUri, "V2/GARNODOR/Informations", token)
        {
        }

        /// <summary>
        /// Récupération de du nombre de jours avant suppréssion des pdf
        /// </summary>
        public async Task<double> GetDaysBeforePDFAreDeleted()
        {
            // A relative segment with an empty second argument; the lower-case route names must
            // match the server.
            string stringResult = await WebApiClient.Get("getDaysBeforePDFAreDeleted", string.Empty);
            // An empty reply reads as 0 days, which callers cannot tell apart from a real value of
            // zero.
            return string.IsNullOrEmpty(stringResult) ? 0d : JsonSerializerExtended.Deserialize<double>(stringResult);
        }

        /// <summary>
        /// Récupération du numéro de téléphone de production
        /// </summary>
        public async Task<string> GetProductionPhoneNumber()
        {
            // Null means no number was returned; a non-empty body is read as a JSON string, quotes
            // included.
            string stringResult = await WebApiClient.Get("getProductionPhoneNumber", string.Empty);
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<string>(stringResult);
        }

        /// <summary>
        /// Récupération du numéro de téléphone du support
        /// </summary>
        public async Task<string> GetSupportPhoneNumber()
        {
            // Same handling as the production number: empty gives null.
            string stringResult = await WebApiClient.Get("getSupportPhoneNumber", string.Empty);
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<string>(stringResult);
        }
    }
}
