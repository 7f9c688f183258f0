using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
    /// <summary>
    /// Web API clien to handle Phone Operator.
    /// </summary>
    public class PhoneOperatorClient : BaseClient
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="PhoneOperatorClient"/> class.
        /// </summary>
        /// <param name="baseUri">The base uri.</param>
        /// <param name="token">The token</param>
        public PhoneOperatorClient(string baseUri, string token) : base(baseUri, "V2/GARNODOR/PhoneOperator", token)
        {
        }
        /// <summary>
        /// Récupère tous les Phone Operator.
        /// </summary>
        /// <returns>liste des Phone Operator.</returns>
        public async Task<List<PhoneOperator>> List()
        {
            // Both arguments are empty, so this requests the controller root.
            string stringResult = await WebApiClient.Get(string.Empty, string.Empty);
            // An empty reply is not turned into an empty list here.
            return JsonSerializerExtended.Deserialize<List<PhoneOperator>>(stringResult);
        }
    }
}
