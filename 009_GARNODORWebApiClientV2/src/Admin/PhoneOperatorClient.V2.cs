/*
 * Lists phone operators from the V2 admin PhoneOperator route with one GET whose response is
 * deserialized directly.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class PhoneOperatorClient : BaseClient
    {
        #region Constructor

        public PhoneOperatorClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/PhoneOperator", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<List<PhoneOperator>> List()
        {
            // Both arguments are empty, so the request targets the base route itself.
            string json = await WebApiClient.Get(string.Empty, string.Empty);

            return json.Deserialize<List<PhoneOperator>>();
        }

        #endregion
    }
}
