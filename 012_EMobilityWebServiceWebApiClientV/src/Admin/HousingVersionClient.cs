/*
 * Client for housing versions under "V1/e-Mobility/HousingVersion", where metadata reads are split
 * from file transfer. The list and single-item reads come back without file content, and GetFile
 * fetches the raw bytes separately. Reads deserialize JSON through System.Text.Json, while saving
 * posts the whole HousingVersion and discards any reply.
 */
namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using DaldeZo.Library.WebApi.Client;

  public class HousingVersionClient : BaseClient, IHousingVersionClient
  {
    public HousingVersionClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/HousingVersion", login, password)
    {
    }

    public HousingVersionClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/HousingVersion", login, password, token, tokenExpiration)
    {
    }

    /// <summary>
    /// Uses GetByteArray rather than Get, so the bytes are returned directly and never go through
    /// JsonSerializer.
    /// </summary>
    public async Task<byte[]> GetFile(int id)
    {
      return await WebApiClient.GetByteArray("GetFile", id.ToString());
    }

    /// <summary>
    /// Takes a short housing type id, unlike the int ids used by the per-version calls.
    /// </summary>
    public async Task<HousingVersion> GetLastVersion(short housingTypeId)
    {
      return JsonSerializer.Deserialize<HousingVersion>(await WebApiClient.Get("GetLastVersion", housingTypeId.ToString()));
    }

    public async Task<HousingVersion> GetWithoutFile(int id)
    {
      return JsonSerializer.Deserialize<HousingVersion>(await WebApiClient.Get("GetWithoutFile", id.ToString()));
    }

    /// <summary>
    /// withExpirated becomes "True" or "False" through bool.ToString.
    /// </summary>
    public async Task<List<HousingVersion>> ListWithoutFile(bool withExpirated)
    {
      return JsonSerializer.Deserialize<List<HousingVersion>>(await WebApiClient.Get("ListWithoutFile", withExpirated.ToString()));
    }

    /// <summary>
    /// Takes only the type id, and unlike ListWithoutFile it has no withExpirated argument.
    /// </summary>
    public async Task<List<HousingVersion>> ListFromHousingTypeIdWithoutFileAndExpirated(short housingTypeId)
    {
      return JsonSerializer.Deserialize<List<HousingVersion>>(await WebApiClient.Get("ListFromHousingTypeIdWithoutFileAndExpirated", housingTypeId.ToString()));
    }

    public async Task<List<HousingVersion>> ListAvailableVersionForStructure(short housingTypeId)
    {
      return JsonSerializer.Deserialize<List<HousingVersion>>(await WebApiClient.Get("ListAvailableVersionForStructure", housingTypeId.ToString()));
    }

    public async Task CreateOrUpdate(HousingVersion itemToCreateOrUpdate)
    {
      await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate);
    }
  }
}
