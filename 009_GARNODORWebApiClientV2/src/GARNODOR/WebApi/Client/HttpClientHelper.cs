using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace GARNODOR.WebApi.Client
{
	/// <summary>
	/// Classe réalisant le protocol http avec un server GARNODOR
	/// </summary>
	internal class HttpClientHelper
	{
		#region Properties
		internal HttpClient HttpClient { get; private set; }
		#endregion

		#region Constructors

		private HttpClientHelper()
		{
			// on créé un client 
			HttpClient = new HttpClient();

			// on spécifie qu'on echange du json
			HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
		}
		#endregion

		#region Singleton Connection reseau
		internal static HttpClientHelper Instance
		{
			get
			{
				return LazySingleton.Value;
			}
		}
		/// <summary>
		/// Lazy&lt;T&gt; with its default mode is thread-safe, so concurrent first accesses still
		/// build a single instance.
		/// </summary>
		private static readonly Lazy<HttpClientHelper> LazySingleton = new Lazy<HttpClientHelper>(() => new HttpClientHelper());

		#endregion

		#region Constants

		internal const string MediaType = "application/json";

		#endregion
	}
}
