/*
 * Client for housing types under "V1/e-Mobility/HousingType": it lists and reads types, sets a
 * message password by posting a whole HousingType, and turns a per-type housing count into an
 * enum-keyed dictionary.
 */
namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  public class HousingTypeClient : BaseClient, IHousingTypeClient
  {
    public HousingTypeClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingType", login, password)
    {
    }

    public HousingTypeClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingType", login, password, token, tokenExpiration)
    {
    }

    public async Task<List<HousingType>> List()
    {
      return JsonSerializer.Deserialize<List<HousingType>>(await WebApiClient.Get("List"));
    }

    public async Task<HousingType> Get(short id)
    {
      return JsonSerializer.Deserialize<HousingType>(await WebApiClient.Get("Get", id.ToString()));
    }

    /// <summary>
    /// Keys arrive as strings and each one goes through Enum.Parse, which is case-sensitive here
    /// and also accepts numeric text. An unknown name throws ArgumentException, and two keys that
    /// map to one member make ToDictionary throw.
    /// </summary>
    public async Task<Dictionary<HousingTypeEntityEnum, int>> CountFromHousing()
    {
      return JsonSerializer.Deserialize<Dictionary<string, int>>(await WebApiClient.Get("CountFromHousing"))
        .ToDictionary(obj => (HousingTypeEntityEnum) System.Enum.Parse(typeof(HousingTypeEntityEnum), obj.Key), obj => obj.Value);
    }

    public async Task SetMessagePassword(HousingType itemToCreateOrUpdate)
    {
      await WebApiClient.Post("SetMessagePassword", itemToCreateOrUpdate);
    }
  }
}
