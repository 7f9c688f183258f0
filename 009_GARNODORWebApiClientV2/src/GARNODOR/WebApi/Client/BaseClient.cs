/*
 * Builds one WebApiClient per instance, rooted at the base URI joined to a route, with a token, a
 * login and password, or neither. Derived clients send their requests through that internal
 * WebApiClient, and Token reads and writes its token.
 */
using DaldeZo.Library.WebApi.Client;

namespace GARNODOR.WebApi.Client
{
	public class BaseClient
	{
		#region Constructors

		public BaseClient(string baseUri, string baseRoute)
		{
			if (!string.IsNullOrEmpty(baseUri) && !baseUri.EndsWith("/"))
			{
				baseUri = baseUri + "/";
			}
			WebApiClient = new WebApiClient(baseUri + baseRoute);
		}

		public BaseClient(string baseUri, string baseRoute, string token)
		{
			if (!string.IsNullOrEmpty(baseUri) && !baseUri.EndsWith("/"))
			{
				baseUri = baseUri + "/";
			}
			WebApiClient = new WebApiClient(baseUri + baseRoute, token);
		}

		public BaseClient(string baseUri, string baseRoute, string login, string password)
		{
			if (!string.IsNullOrEmpty(baseUri) && !baseUri.EndsWith("/"))
			{
				baseUri = baseUri + "/";
			}
			WebApiClient = new WebApiClient(baseUri + baseRoute, login, password);
		}
		#endregion


		#region Properties

		public string DateFormat
		{
			get
			{
				return "yyyy-MM-ddTHH:mm:ss";
			}
		}

		public string Token
		{
			get
			{
				return WebApiClient.Token;
			}
			set
			{
				WebApiClient.Token = value;
			}
		}

		internal WebApiClient WebApiClient { get; }


		#endregion
	}
}
