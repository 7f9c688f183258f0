/*
 * Client for housing structures under "V1/e-Mobility/HousingStructure": list, read, save and
 * status-change calls each forward an action name and string arguments to the inherited
 * WebApiClient, and JSON replies are deserialized into HousingStructure objects.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  public class HousingStructureClient : BaseClient, IHousingStructureClient
  {
    public HousingStructureClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingStructure", login, password)
    {
    }

    public HousingStructureClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingStructure", login, password, token, tokenExpiration)
    {
    }

    /// <summary>
    /// withExpirated is sent through bool.ToString, so the argument text is "True" or "False".
    /// </summary>
    public async Task<List<HousingStructure>> List(bool withExpirated)
    {
      return JsonSerializer.Deserialize<List<HousingStructure>>(await WebApiClient.Get("List", withExpirated.ToString()));
    }
    
    public async Task<List<HousingStructure>> ListFromHousingType(short housingTypeId, bool withExpirated)
    {
      return JsonSerializer.Deserialize<List<HousingStructure>>(await WebApiClient.Get("ListFromHousingType", housingTypeId.ToString(), withExpirated.ToString()));
    }

    public async Task<HousingStructure> Get(int id)
    {
      return JsonSerializer.Deserialize<HousingStructure>(await WebApiClient.Get("Get", id.ToString()));
    }

    /// <summary>
    /// Calls a different action from Get with the same id argument, and both deserialize into the
    /// same HousingStructure type.
    /// </summary>
    public async Task<HousingStructure> GetWithHousingStructureMessage(int id)
    {
      return JsonSerializer.Deserialize<HousingStructure>(await WebApiClient.Get("GetWithHousingStructureMessage", id.ToString()));
    }

    /// <summary>
    /// Unlike the other CreateOrUpdate methods in these clients, this one deserializes the Post
    /// reply, so the caller gets the structure as the server returns it.
    /// </summary>
    public async Task<HousingStructure> CreateOrUpdate(HousingStructure itemToCreateOrUpdate)
    {
      return JsonSerializer.Deserialize<HousingStructure>(await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate));
    }

    /// <summary>
    /// The status is sent as its enum member name (Enum.ToString), not its numeric value, and no
    /// body is sent.
    /// </summary>
    public async Task UpdateStatus(int housingStructureId, HousingStructureEntityStatus status)
    {
      await WebApiClient.Put("UpdateStatus", null, housingStructureId.ToString(), status.ToString());
    }
  }
}
