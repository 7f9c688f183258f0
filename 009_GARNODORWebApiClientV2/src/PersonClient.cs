using GARNODOR.BusinessObject;

using DaldeZo.Library.WebApi.Client;

using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle Person.
    /// </summary>
    public class PersonClient : BaseClient
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="PersonClient"/> class.
        /// </summary>
        /// <param name="baseUri">The base uri.</param>
        /// <param name="token">The token</param>
        public PersonClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Persons", token)
        {
        }

        /// <summary>
        /// Récupération d'une personne par son id
        /// </summary>
        /// <param name="id">Id de la personne.</param>
        /// <returns>Personne trouvée</returns>
        public async Task<Person> Get(int id)
        {
            // The id is passed as the second argument of Get, not in the first path segment as Put
            // does elsewhere.
            string stringResult = await WebApiClient.Get(string.Empty, id.ToString());
            // Null means no person was returned.
            return string.IsNullOrEmpty(stringResult) ? null : JsonSerializerExtended.Deserialize<Person>(stringResult);
        }
    }
}
