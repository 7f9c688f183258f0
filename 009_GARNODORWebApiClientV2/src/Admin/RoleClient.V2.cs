/*
 * Lists roles from the V2 admin Roles route as a string-to-string dictionary deserialized from the
 * GET response.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class RoleClient : BaseClient
    {
        #region Constructor		

        public RoleClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Roles", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<Dictionary<string, string>> List()
        {
            string json = await WebApiClient.Get(string.Empty);
            // This uses the single-argument Get, with no second segment.
            return json.Deserialize<Dictionary<string, string>>();
        }

        #endregion
    }
}
