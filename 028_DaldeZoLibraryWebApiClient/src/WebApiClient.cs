using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// Calls the actions of one web API route. The action and the parameters are appended to the
	/// route as path segments (empty ones are skipped, a piece starting with "?" is a query), the body
	/// goes as JSON, and the reply body comes back as text ("" when empty). A reply that is not a
	/// success throws a <see cref="WebApiException" />.
	/// </summary>
	public class WebApiClient
	{
		#region Constants

		internal const string MediaType = "application/json";
		private const string TokenHeader = "Token";
		private const string TokenExpirationHeader = "TokenExpiration";

		#endregion

		#region Fields

		/// <summary>
		/// One HttpClient shared by every client; the credentials go on each request.
		/// </summary>
		private static readonly HttpClient HttpClient = CreateHttpClient();

		#endregion

		#region Constructors

		public WebApiClient(string uri)
		{
			Uri = uri;
		}

		public WebApiClient(string uri, string token)
			: this(uri)
		{
			Token = token;
		}

		public WebApiClient(string uri, string login, string password)
			: this(uri)
		{
			Login = login;
			Password = password;
		}

		public WebApiClient(string uri, string login, string password, string token, DateTime tokenExpiration)
			: this(uri, login, password)
		{
			Token = token;
			TokenExpiration = tokenExpiration;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Base address followed by the route, e.g. http://127.0.0.1:5000/V2/GARNODOR/Interventions.
		/// </summary>
		public string Uri { get; }

		public string Login { get; set; }

		public string Password { get; set; }

		/// <summary>
		/// Sent as a bearer token while it is valid; replaced by the token the server sends back.
		/// </summary>
		public string Token { get; set; }

		/// <summary>
		/// Expiry of <see cref="Token" />; the default value means no known expiry.
		/// </summary>
		public DateTime TokenExpiration { get; set; }

		private bool HasValidToken
		{
			get
			{
				return !string.IsNullOrEmpty(Token)
					&& (TokenExpiration == default(DateTime) || TokenExpiration.ToUniversalTime() > DateTime.UtcNow);
			}
		}

		#endregion

		#region Methods

		public async Task<string> Get(string action, params string[] parameters)
		{
			return await ReadString(HttpMethod.Get, GetUrl(action, parameters), null);
		}

		public async Task<string> GetFromQuery(string action, string query)
		{
			return await ReadString(HttpMethod.Get, GetUrl(action) + query, null);
		}

		public async Task<byte[]> GetByteArray(string action, params string[] parameters)
		{
			HttpResponseMessage response = await Send(HttpMethod.Get, GetUrl(action, parameters), null);
			return await response.Content.ReadAsByteArrayAsync();
		}

		public async Task<string> Post(string action, object body, params string[] parameters)
		{
			return await ReadString(HttpMethod.Post, GetUrl(action, parameters), body);
		}

		/// <summary>
		/// Same as <see cref="Post" /> but hands back the whole response, so its headers can be read.
		/// </summary>
		public async Task<HttpResponseMessage> PostToResponseMessage(string action, object body, params string[] parameters)
		{
			return await Send(HttpMethod.Post, GetUrl(action, parameters), body);
		}

		public async Task<string> Put(string action, object body, params string[] parameters)
		{
			return await ReadString(HttpMethod.Put, GetUrl(action, parameters), body);
		}

		public async Task<string> Delete(string action, params string[] parameters)
		{
			return await ReadString(HttpMethod.Delete, GetUrl(action, parameters), null);
		}

		public async Task<string> DeleteFromQuery(string action, string query)
		{
			return await ReadString(HttpMethod.Delete, GetUrl(action) + query, null);
		}

		public async Task<string> PatchFromQuery(string action, string query)
		{
			return await ReadString(HttpMethod.Patch, GetUrl(action) + query, null);
		}

		/// <summary>
		/// Route, then each non-empty piece after a "/"; a piece starting with "?" is a query and is
		/// appended as it is. Nothing is escaped.
		/// </summary>
		private string GetUrl(string action, params string[] parameters)
		{
			StringBuilder url = new StringBuilder(Uri);
			foreach (string piece in new[] { action }.Concat(parameters).Where(piece => !string.IsNullOrEmpty(piece)))
			{
				if (!piece.StartsWith("?"))
				{
					url.Append('/');
				}
				url.Append(piece);
			}
			return url.ToString();
		}

		private async Task<string> ReadString(HttpMethod method, string url, object body)
		{
			HttpResponseMessage response = await Send(method, url, body);
			return await response.Content.ReadAsStringAsync();
		}

		/// <summary>
		/// Sends the request with a bearer token when one is valid, else with the login and password
		/// as basic credentials; keeps any token the server sends back and throws on a failure.
		/// </summary>
		private async Task<HttpResponseMessage> Send(HttpMethod method, string url, object body)
		{
			using (HttpRequestMessage request = new HttpRequestMessage(method, url))
			{
				if (body != null)
				{
					request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, MediaType);
				}

				if (HasValidToken)
				{
					request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
				}
				else if (!string.IsNullOrEmpty(Login) && Password != null)
				{
					request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
						Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password)));
				}

				HttpResponseMessage response = await HttpClient.SendAsync(request);

				if (response.Headers.TryGetValues(TokenHeader, out var tokens))
				{
					Token = tokens.First();
					TokenExpiration = response.Headers.TryGetValues(TokenExpirationHeader, out var expirations)
						? DateTime.Parse(expirations.First(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
						: default(DateTime);
				}

				if (!response.IsSuccessStatusCode)
				{
					throw new WebApiException(response.StatusCode, await response.Content.ReadAsStringAsync());
				}

				return response;
			}
		}

		private static HttpClient CreateHttpClient()
		{
			HttpClient httpClient = new HttpClient();

			// JSON is exchanged both ways.
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
			return httpClient;
		}

		#endregion
	}
}
