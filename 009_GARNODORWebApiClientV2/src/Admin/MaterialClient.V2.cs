/*
 * Reads material lists from the V2 admin Materials route: all materials, those under
 * requiredMaterials, and those linked to a given housing. Responses go straight to Deserialize
 * with no check for an empty response.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class MaterialClient : BaseClient
    {
        #region Constructor		

        public MaterialClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Materials", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<List<Material>> GetRequiredMaterial()
        {
            string json = await WebApiClient.Get("requiredMaterials");
            return json.Deserialize<List<Material>>();
        }

        public async Task<List<Material>> List()
        {
            string json = await WebApiClient.Get(string.Empty, string.Empty);
            return json.Deserialize<List<Material>>();
        }

        public async Task<List<Material>> ListFromHousing(string housing)
        {
            // The housing value is interpolated into the query exactly as passed, so housing H1
            // yields ?housing=H1, which is sent to the ListFromHousing route.
            string query = $"?housing={housing}";

            string json = await WebApiClient.GetFromQuery("ListFromHousing", query);
            return json.Deserialize<List<Material>>();
        }

        #endregion
    }
}
