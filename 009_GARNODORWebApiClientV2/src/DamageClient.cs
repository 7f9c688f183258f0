using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
	/// <summary>
	/// Posts damages under the Damage route, which requires a token.
	/// </summary>
	public class DamageClient : BaseClient
	{
		#region Constructors
		/// <summary>
		/// Initialise le client avec en paramètre l'uri de récupération du token basér sur l'identification
		/// </summary>
		public DamageClient(string baseUri, string token)
			: base(baseUri, "V2/GARNODOR/Damage", token)
		{

		}
		#endregion

		#region Methods

		/// <summary>
		/// Méthode qui permet à un client internet d'ajouter un dommage constaté directement depuis le site via la tâche de fond
		/// </summary>
		/// <param name="interventionId">id de l'intevention concernée</param>
		/// <param name="damages">Liste des Damages à ajouter</param>
		public async Task AddDamageToDamageReport(int interventionId, List<VehicleDamage> damages)
		{
			// The intervention id alone is the action segment, so the URL is the base route
			// followed by the id.
			await WebApiClient.Post(interventionId.ToString(), damages);
		}

		#endregion
	}
}
