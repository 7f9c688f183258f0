namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  /// <summary>
  /// Typed client for the housing endpoints under the fixed route "V1/e-Mobility/Housing"; each
  /// method maps one server action to one HTTP call.
  /// </summary>
  public class HousingClient : BaseClient, IHousingClient
  {
    public HousingClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/Housing", login, password)
    {
    }

    /// <summary>
    /// Reuses a token obtained earlier together with its expiration, alongside the login and
    /// password.
    /// </summary>
    public HousingClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/Housing", login, password, token, tokenExpiration)
    {
    }

    /// <summary>
    /// Create or update housing
    /// </summary>
    /// <param name="itemToCreateOrUpdate">Housing</param>
    public async Task CreateOrUpdate(Housing itemToCreateOrUpdate)
    {
      await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate);
    }

    /// <summary>
    /// Get housing from id
    /// </summary>
    /// <returns>Housing</returns>
    public async Task<Housing> Get(int housingId)
    {
      // The id travels as a route segment in its invariant decimal text form.
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Get("Get", housingId.ToString()));
    }

    /// <summary>
    /// Set housing kilometer
    /// </summary>
    public async Task SetKilometer(int housingId, int kilometer)
    {
      // Sent as a PUT with no body; both values travel only as route segments.
      await WebApiClient.Put("SetKilometer", null, housingId.ToString(), kilometer.ToString());
    }

    /// <summary>
    /// Get housing from housing type and number
    /// </summary>
    /// <returns>Housing</returns>
    public async Task<Housing> Get(HousingTypeEntityEnum housingType, string housingNumber)
    {
      // The enum goes by its member name, so renaming a HousingTypeEntityEnum member changes the
      // route.
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Get("GetFromHousingTypeAndNumber", housingType.ToString(), housingNumber));
    }

    /// <summary>
    /// Get housing configuration
    /// </summary>
    /// <returns>Housing configuration</returns>
    public async Task<HousingConfiguration> GetConfiguration(int housingId)
    {
      return JsonSerializer.Deserialize<HousingConfiguration>(await WebApiClient.Get("GetConfiguration", housingId.ToString()));
    }

    /// <summary>
    /// List housings
    /// </summary>
    /// <returns>Housing list</returns>
    public async Task<List<Housing>> List()
    {
      return JsonSerializer.Deserialize<List<Housing>>(await WebApiClient.Get("List"));
    }

    /// <summary>
    /// Request housing configuration
    /// </summary>
    /// <param name="bookingParameter">Booking parameter</param>
    public async Task RequestConfiguration(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestConfiguration", bookingParameter);
    }

    /// <summary>
    /// List housing information from housingId
    /// </summary>
    /// <param name="housingId">housing id</param>
    /// <returns>Housing information list</returns>
    public async Task<List<HousingInformation>> ListHousingInformation(int housingId, int take, int skip)
    {
      // Paging: take is the page size and skip the number of rows passed over, so take 20 with
      // skip 40 asks for rows 41 to 60.
      return JsonSerializer.Deserialize<List<HousingInformation>>(await WebApiClient.Get("ListHousingInformation", housingId.ToString(), take.ToString(), skip.ToString()));
    }
  }
}
