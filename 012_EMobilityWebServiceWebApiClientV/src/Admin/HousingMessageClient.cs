/*
 * Client for housing messages under "V1/e-Mobility/HousingMessage": it lists a housing's messages
 * page by page, triggers an extra action on one message and deletes one, all through the inherited
 * WebApiClient.
 */
namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using DaldeZo.Library.WebApi.Client;

  public class HousingMessageClient : BaseClient, IHousingMessageClient
  {
    public HousingMessageClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingMessage", login, password)
    {
    }

    public HousingMessageClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingMessage", login, password, token, tokenExpiration)
    {
    }

    /// <summary>
    /// Arguments are passed in the order housingId, take, skip, and the method returns whatever
    /// List the JSON deserializes to, which is null if the body is the JSON literal null.
    /// </summary>
    public async Task<List<HousingMessage>> ListFromHousingId(int housingId, int take, int skip)
    {
      return JsonSerializer.Deserialize<List<HousingMessage>>(await WebApiClient.Get("ListFromHousingId", housingId.ToString(), take.ToString(), skip.ToString()));
    }

    public async Task AdditionalAction(int id, HousingMessageActionEnum housingAction)
    {
      await WebApiClient.Post("AdditionalAction", null, id.ToString(), housingAction.ToString());
    }

    public async Task Delete(int id)
    {
      await WebApiClient.Delete("Delete", id.ToString());
    }
  }
}
