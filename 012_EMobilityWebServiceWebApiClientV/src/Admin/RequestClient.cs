namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

	/// <summary>
	/// Typed client for vehicle requests; besides plain calls it keeps the last retry token sent
	/// back by the server.
	/// </summary>
	public class RequestClient : BaseClient, IRequestClient
  {
    /// <summary>
    /// Response header names the server uses to hand back a new retry token and its expiration.
    /// </summary>
    private const string RetryRequestTokenKey = "RetryRequestToken";
    private const string RetryRequestTokenExpirationKey = "RetryRequestTokenExpiration";

    /// <summary>
    /// Initializes a new instance of the <see cref="RequestClient" /> class
    /// </summary>
    /// <param name="baseUri">Base URI to WebApi</param>
    public RequestClient(string baseUri, string login, string password)
      : base(baseUri, "V1/e-Mobility/Request", login, password)
    {
    }

    public RequestClient(string baseUri, string login, string password, string token, System.DateTime tokenExpiration)
      : base(baseUri, "V1/e-Mobility/Request", login, password, token, tokenExpiration)
    {
    }
		
		/// <summary>
		/// Raised with null event args whenever both retry token values have just been replaced.
		/// </summary>
		public event EventHandler RetryRequestTokenChanged;

		public string RetryRequestToken { get; private set; }

    public DateTime RetryRequestTokenExpiration { get; private set; }

		/// <summary>
		/// Get request from id
		/// </summary>
		/// <param name="id">Request id</param>
		/// <returns>Request</returns>
		public async Task<Request> Get(int id)
		{
			return JsonSerializer.Deserialize<Request>(await WebApiClient.Get("Get", id.ToString()));
		}

    /// <summary>
    /// List requests between two dates
    /// </summary>
    /// <returns>Request list</returns>
    public async Task<List<Request>> ListBetweenDate(DateTime from, DateTime to)
    {
      // Both dates are formatted with the base class DateFormat, so the server must parse that
      // same pattern.
      return JsonSerializer.Deserialize<List<Request>>(await WebApiClient.Get("ListBetweenDate", from.ToString(DateFormat), to.ToString(DateFormat)));
    }

    /// <summary>
    /// List requests to retry between two dates
    /// </summary>
    /// <returns>Request list</returns>
    public async Task<List<Request>> ListRequestToRetry(DateTime from, DateTime to)
    {
      return JsonSerializer.Deserialize<List<Request>>(await WebApiClient.Get("ListRequestToRetry", from.ToString(DateFormat), to.ToString(DateFormat)));
    }

    public async Task<List<Request>> ListFromHousingId(int housingId, int take, int skip)
    {
      return JsonSerializer.Deserialize<List<Request>>(await WebApiClient.Get("ListFromHousingId", housingId.ToString(), take.ToString(), skip.ToString()));
    }

    /// <summary>
    /// Count requests by status between two dates
    /// </summary>
    /// <returns>Request count by status</returns>
    public async Task<Dictionary<RequestEntityStatusEnum, int>> CountRequestByStatusBetweenDate(DateTime from, DateTime to)
    {
      // Counts are keyed by status name; Enum.Parse throws on a name RequestEntityStatusEnum
      // lacks.
      return JsonSerializer.Deserialize<Dictionary<string, int>>
      (await WebApiClient.Get("CountRequestByStatusBetweenDate", from.ToString(DateFormat), to.ToString(DateFormat)))
        .ToDictionary(obj => (RequestEntityStatusEnum)System.Enum.Parse(typeof(RequestEntityStatusEnum), obj.Key), obj => obj.Value);
    }
		
		/// <summary>
		/// Update request
		/// </summary>
		/// <param name="request">Request</param>
		public async Task Update(Request request)
		{
			await WebApiClient.Put("Update", request);
		}

    /// <summary>
    /// This overload sends no token and leaves RetryRequestToken untouched.
    /// </summary>
    public async Task RetryRequest(Request request)
    {
      await WebApiClient.Post("RetryRequest", request);
    }
    
    /// <summary>
    /// Retry request and keep the retry token returned by the server
    /// </summary>
    /// <param name="request">Request</param>
    public async Task RetryRequest(Request request, string token, DateTime tokenExpiration)
    {
      // The caller's token and its expiration go in the route, the request as the body; the full
      // response is kept so its headers can be read.
      var response = await WebApiClient.PostToResponseMessage("RetryRequest", request, token, tokenExpiration.ToString(DateFormat));
      // The properties change only when both headers are present, so a token is never stored
      // without its expiration.
      if (response.Headers.Contains(RetryRequestTokenKey) && response.Headers.Contains(RetryRequestTokenExpirationKey))
      {
        RetryRequestToken = response.Headers.GetValues(RetryRequestTokenKey).First();
        // Convert.ToDateTime uses the current culture, so parsing depends on the header format
        // matching that culture.
        RetryRequestTokenExpiration = Convert.ToDateTime(response.Headers.GetValues(RetryRequestTokenExpirationKey).First());
        RetryRequestTokenChanged?.Invoke(this, null);
      }
    }
  }
}
