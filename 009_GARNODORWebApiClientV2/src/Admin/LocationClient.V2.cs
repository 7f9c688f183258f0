/*
 * Creates, updates, fetches and lists locations on the V2 admin Locations route, using LORMEVEX
 * business objects. CreateOrUpdate posts a full Location but reads the reply as LocationBase, as
 * Get and List do.
 */
using LORMEVEX.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class LocationClient : BaseClient
    {
        public LocationClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Locations", token)
        {
        }

        public async Task<LocationBase> CreateOrUpdate(Location itemToCreateOrUpdate)
        {
            string json = await WebApiClient.Post(string.Empty, itemToCreateOrUpdate);
            return json.Deserialize<LocationBase>();
        }

        public async Task<LocationBase> Get(int id)
        {
            string json = await WebApiClient.Get(id.ToString());
            return json.Deserialize<LocationBase>();
        }

        public async Task<List<LocationBase>> List(short idClient)
        {
            // The client id is sent as an idClient query parameter, so a value of 5 gives
            // ?idClient=5 on the base route.
            string json = await WebApiClient.GetFromQuery(string.Empty, $"?idClient={idClient}");
            return json.Deserialize<List<LocationBase>>();
        }
    }
}
