/*
 * Admin-side client for housing groups under the "V1/e-Mobility/HousingGroup" route. Each method
 * hands an action name and its arguments, turned into strings, to the inherited WebApiClient. For
 * reads, it deserializes the returned JSON with default System.Text.Json options.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  public class HousingGroupClient : BaseClient, IHousingGroupClient
  {
    public HousingGroupClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingGroup", login, password)
    {
    }

    /// <summary>
    /// Uses the same route, but also passes an existing token and its expiration to the base
    /// constructor along with the credentials.
    /// </summary>
    public HousingGroupClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingGroup", login, password, token, tokenExpiration)
    {
    }

    public async Task<HousingGroup> Get(int id)
    {
      return JsonSerializer.Deserialize<HousingGroup>(await WebApiClient.Get("Get", id.ToString()));
    }
    
    public async Task<List<HousingGroup>> List()
    {
      return JsonSerializer.Deserialize<List<HousingGroup>>(await WebApiClient.Get("List"));
    }

    public async Task<List<HousingGroup>> ListFromHousingType(short housingTypeId)
    {
      return JsonSerializer.Deserialize<List<HousingGroup>>(await WebApiClient.Get("ListFromHousingType", housingTypeId.ToString()));
    }

    public async Task CreateOrUpdate(HousingGroup itemToCreateOrUpdate)
    {
      await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate);
    }

    /// <summary>
    /// Sends no body (null) and only the id as an argument, and the result of the Put is awaited
    /// but discarded.
    /// </summary>
    public async Task SetDefault(short id)
    {
      await WebApiClient.Put("SetDefault", null, id.ToString());
    }
  }
}
