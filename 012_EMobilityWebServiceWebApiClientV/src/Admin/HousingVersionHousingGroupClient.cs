/*
 * Links housing versions to housing groups under "V1/e-Mobility/HousingVersionHousingGroup": one
 * call reads the links of a version, and the other posts a group id list for a version to the
 * DeleteAndCreate action.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  public class HousingVersionHousingGroupClient : BaseClient, IHousingVersionHousingGroupClient
  {
    public HousingVersionHousingGroupClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingVersionHousingGroup", login, password)
    {
    }

    public HousingVersionHousingGroupClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingVersionHousingGroup", login, password, token, tokenExpiration)
    {
    }

    public async Task<List<HousingVersionHousingGroup>> ListFromHousingVersionId(int housingVersionId)
    {
      return JsonSerializer.Deserialize<List<HousingVersionHousingGroup>>(await WebApiClient.Get("ListFromHousingVersionId", housingVersionId.ToString()));
    }

    /// <summary>
    /// The list of short group ids is the Post body and the version id is the extra argument; an
    /// empty list is still passed to Post unchanged.
    /// </summary>
    public async Task DeleteAndCreate(int housingVersionId, List<short> listHousingVersionGroup)
    {
      await WebApiClient.Post("DeleteAndCreate", listHousingVersionGroup, housingVersionId.ToString());
    }
  }
}
