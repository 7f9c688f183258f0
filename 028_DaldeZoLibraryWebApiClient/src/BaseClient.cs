using System;

namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// Base for the typed clients: each one owns a single WebApiClient rooted at the base URI plus
	/// its own route, signing in with the login and password when it holds no valid token.
	/// </summary>
	public class BaseClient : IBaseClient
	{
		#region Constructors

		public BaseClient(string baseUri, string baseRoute, string login, string password)
		{
			WebApiClient = new WebApiClient(GetUri(baseUri, baseRoute), login, password);
		}

		public BaseClient(string baseUri, string baseRoute, string login, string password, string token, DateTime tokenExpiration)
		{
			WebApiClient = new WebApiClient(GetUri(baseUri, baseRoute), login, password, token, tokenExpiration);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Format string with no time-zone part, for dates sent in the route.
		/// </summary>
		public string DateFormat
		{
			get
			{
				return "yyyy-MM-ddTHH:mm:ss";
			}
		}

		public string Login
		{
			get
			{
				return WebApiClient.Login;
			}
		}

		protected WebApiClient WebApiClient { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Adds the "/" between the base URI and the route when the base URI lacks it.
		/// </summary>
		private static string GetUri(string baseUri, string baseRoute)
		{
			if (!string.IsNullOrEmpty(baseUri) && !baseUri.EndsWith("/"))
			{
				baseUri = baseUri + "/";
			}
			return baseUri + baseRoute;
		}

		#endregion
	}
}
