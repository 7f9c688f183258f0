using GARNODOR.Identity.IdentityModel;
using GARNODOR.IdentityModel;
using GARNODOR.WebApi.Client;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
	/// <summary>
	/// Client for the application-user routes; the constructor without credentials serves calls
	/// made before any login.
	/// </summary>
	public class ApplicationUserClient : BaseClient
	{
		#region Constructors
		/// <summary>
		/// Initialise le client avec en paramètre l'uri de récupération du token basér sur l'identification
		/// </summary>
		public ApplicationUserClient(string baseUri)
			: base(baseUri, "V2/GARNODOR/ApplicationUser")
		{

		}

		/// <summary>
		/// Initialise le client avec en paramètre login|password pour récupérer le token basér sur l'identification
		/// </summary>
		public ApplicationUserClient(string baseUri, string login, string password)
			: base(baseUri, "V2/GARNODOR/ApplicationUser", login, password)
		{
		}


		/// <summary>
		/// Initialise le client avec en paramètre l'uri et le token de validation des requêtes
		/// </summary>
		public ApplicationUserClient(string baseUri, string token) : base(baseUri, "V2/GARNODOR/ApplicationUser",
				token)
		{

		}
		#endregion

		#region Methods
		/// <summary>
		/// Méthode qui signale un mot de passe oublié pour un ApplicationUser
		/// </summary>
		public async Task<string> ForgottenPassword(ApplicationUserModel applicationUserModel)
		{
			// The raw server reply is returned without deserializing, and may be empty.
			return await WebApiClient.Post("ForgottenPassword", applicationUserModel);
		}

		/// <summary>
		/// Login utilisateur
		/// </summary>
		public async Task Login(string login, string password)
		{
			// Credentials are stored first and the token cleared so the Login post authenticates
			// with login and password rather than an old token.
			WebApiClient.Login = login;
			WebApiClient.Password = password;

			WebApiClient.Token = string.Empty;

			// The reply body is ignored; any token it yields is kept by WebApiClient.
			await WebApiClient.Post("Login", null);
		}

		/// <summary>
		/// Méthode qui permet de réinitialiser un mot de passe
		/// </summary>
		public async Task<string> ResetPassword(ResetPasswordModel resetPasswordModel)
		{
			string json =
				await WebApiClient.Post("ResetPassword", resetPasswordModel);

			// An empty reply becomes null so callers test one value for "no answer".
			if (string.IsNullOrEmpty(json))
			{
				return null;
			}

			return json;
		}

		/// <summary>
		/// Méthode qui permet de réinitialiser un mot de passe oublié d'un user avec un token
		/// </summary>
		public async Task<string> ResetPasswordWithToken(ResetPasswordModel resetPasswordModel)
		{
			string json =
				await WebApiClient.Post("ResetPasswordWithToken", resetPasswordModel);

			if (string.IsNullOrEmpty(json))
			{
				return null;
			}

			return json;
		}
		#endregion
	}
}
