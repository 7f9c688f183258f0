using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V4.Ecolibri
{
	/// <summary>
	/// Client permettant de faire les appels métiers d'Ecolibri via l'API
	/// </summary>
	public class EColibriClient : BaseClient, IEColibriClient
	{
		#region Constructors

		/// <summary>
		/// Initialise le client avec en paramètre l'uri de récupération du token basér sur l'identification
		/// </summary>
		/// <param name="baseUri">exemple : http://192.168.1.50:2488/v1/ </param>
		public EColibriClient(string baseUri, string login, string password)
		 : base(baseUri, "V4/EColibri", login, password)
		{
		}

		/// <summary>
		/// Initialise le client avec en paramètre l'uri et le token de validation des requêtes
		/// </summary>
		/// <param name="baseUri">exemple : http://192.168.1.50:2488/v1/ </param>
		/// <param name="token">clef d'accès</param>
		public EColibriClient(string baseUri, string token) : base(baseUri, "V4/EColibri",
				token)
		{

		}
		#endregion

		#region Implémentation of IEcolibri
		/// <summary>
		/// Retourne la date de désinstallation de la vignette
		/// </summary>
		public async Task<DateTime?> GetUninstallDate(int idWheeler,int idClient)
		{
			// Query strings start with "?" because GetFromQuery receives them as a ready-made
			// suffix; the ints need no URL escaping.
			string parameter = "?";
			parameter = parameter + $"idWheeler={idWheeler}&";
			parameter = parameter + $"idClient={idClient}";

			string json = await WebApiClient.GetFromQuery("GetUninstallDate"
				, parameter);

			//on désérialise la chaîne json
			return string.IsNullOrEmpty(json) ? null : json.Deserialize<DateTime?>();
		}

		/// <summary>
		/// Retourne une iletinformation par WHEELER de la vignette
		/// </summary>
		/// <param name="idsWheeler">les ids des wheelers recherchés</param>
		public async Task<List<WirmaInformation>> GetWirmaInformations(List<int> idsWheeler,int idClient)
		{

			// Lists of ids go in a POST body rather than the query, which has no length limit on
			// the number of wheelers.
			EcolibriRequest ecolibriRequest = new EcolibriRequest()
			{
				WheelerIDs = idsWheeler,
				IdClient = idClient
			};

			string json = await WebApiClient.Post("GetWirmaInformations",
			 ecolibriRequest);

			//on désérialise la chaîne json
			return json.Deserialize<List<WirmaInformation>>();
		}


		/// <summary>
		/// Permet de récupérer la liste des interventions par date et par id de vignettes
		/// </summary>
		/// <param name="idWheeler">id de la vignette</param>
		/// <param name="beginDate">Date de défut</param>
		/// <param name="endDate">date de fin</param>

		public async Task<List<Intervention>> ListInterventionByDateAndIdWheeler(int idWheeler, int idClient, DateTime beginDate, DateTime endDate)
		{
			// "o" gives a round-trip ISO 8601 value; for a local time it includes "+hh:mm", and
			// that "+" is escaped here.
			string parameter = "?";

			parameter = parameter + "beginDate=" + Uri.EscapeDataString(beginDate.ToString("o")) + "&";
			parameter = parameter + "endDate=" + Uri.EscapeDataString(endDate.ToString("o")) + "&";
			parameter = parameter + $"idWheeler={idWheeler}&";
			parameter = parameter + $"idClient={idClient}";

			// The server action is named by vehicle id although the parameter is named idWheeler;
			// the remote name must stay as is.
			string json = await WebApiClient.GetFromQuery("ListInterventionByDateAndVehicleId"
				, parameter);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}


		/// <summary>
		/// Permet de récupérer la liste des interventions par date et par id de vignettes
		/// </summary>
		/// <param name="idsWheeler">les vignettes choisis</param>
		/// <param name="beginDate">Date de défut</param>
		/// <param name="endDate">date de fin</param>
		public async Task<List<Intervention>> ListInterventionByDateAndListIdWheeler(List<int> idsWheeler,
			int idClient,
			DateTime beginDate, DateTime endDate)
		{
			EcolibriRequest ecolibriRequest = new EcolibriRequest()
			{
				WheelerIDs = idsWheeler,
				IdClient = idClient,
				BeginDate = beginDate,
				EndDate = endDate
			};

			string json = await WebApiClient.Post("ListInterventionByDateAndListVehicleId"
				, ecolibriRequest);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Permet de récupérer la liste des interventions d'une vignette
		/// </summary>
		/// <param name="idWheeler">les id des vignettes choisis</param>
		public async Task<List<Intervention>> ListInterventionByVehicleId(int idWheeler, int idClient)
		{
			// The ids are passed as extra path segments, so their order (wheeler then client) must
			// match the server route.
			string json = await WebApiClient.Get("ListInterventionByVehicleId"
				, idWheeler.ToString(), idClient.ToString());

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}


		/// <summary>
		/// Permet de récupérer la liste des interventions pour les tous les clients
		/// </summary>
		/// <param name="idsWheeler">les vignettes choisis</param>
		/// <param name="idClient">id du client</param>
		/// <param name="beginDate">Date de defaut</param>
		/// <param name="endDate">date de fin</param>
		/// <param name="listInterventionStatus">Liste des états</param>
		public async Task<List<Intervention>> ListInterventionToBlockPlanning(List<int> idsWheeler, int idClient, DateTime beginDate,
			DateTime endDate, List<InterventionStatus> listInterventionStatus)
		{
			// Each call builds a new request object; fields left unset keep their default values
			// in the body that is sent.
			EcolibriRequest ecolibriRequest = new EcolibriRequest()
			{
				WheelerIDs = idsWheeler,
				IdClient = idClient,
				BeginDate = beginDate,
				EndDate = endDate,
				ListInterventionStatus = listInterventionStatus
			};

			string json = await WebApiClient.Post("ListInterventionToBlockPlanning"
				, ecolibriRequest);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Permet de récupérer la liste des interventions pour les tous les clients
		/// </summary>
		/// <param name="idsWheeler">les vignettes choisis</param>
		/// <param name="idClient">id du client</param>
		/// <param name="dates">les dates prévisionnelle du normale et du récurent</param>
		/// <param name="listInterventionStatus">Liste des états</param>
		/// <remarks>
		/// cette fonction permet de bloquer la plage horaire de la date prévisionnelle et la date prévisionnelle + Occurrence
		/// c'est a dire les dates des interventions normal et récurent pour éviter un croisement avec les nouvelles plages
		/// de la nouvelle intervention à créer
		/// </remarks>
		public async Task<List<Intervention>> ListInterventionToBlockPlanning(List<int> idsWheeler, int idClient, List<KeyValuePair<DateTime, DateTime>> dates,
			List<InterventionStatus> listInterventionStatus)
		{
			// Each pair in dates is one range to block; this overload targets a different server
			// action from the begin/end version.
			EcolibriRequest ecolibriRequest = new EcolibriRequest()
			{
				WheelerIDs = idsWheeler,
				IdClient = idClient,
				Dates = dates,
				ListInterventionStatus = listInterventionStatus
			};

			// Action name differs from the method name; the overload is chosen by the arguments,
			// the route by this string.
			string json = await WebApiClient.Post("ListInterventionToBlockPlanningWithOccurrence"
				, ecolibriRequest);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Permet de récupérer la liste des interventions d'une vignette viaNumeroCle
		/// </summary>
		/// <param name="vehicleId">vignette choisi</param>
		/// <param name="idClient">Id du client</param>
		public async Task<List<Intervention>> ListInterventionByVehicleIdAndStatus(int vehicleId,
			int idClient,
			List<InterventionStatus> interventionsStatus)
		{
			EcolibriRequest ecolibriRequest = new EcolibriRequest()
			{
				IdClient = idClient,
				VehicleId = vehicleId,
				ListInterventionStatus = interventionsStatus
			};

			string json = await WebApiClient.Post("ListInterventionByVehicleIdAndStatus"
				, ecolibriRequest);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Liste les interventions de chaque vigniette ou null si pas d'intervention pour la période donnée
		/// </summary>
		/// <param name="registrationsId">les vignettes choisis</param>
		/// <param name="idClient">Id du client</param>
		/// <param name="startDate">date de début période</param>
		/// <param name="endDate">date de fin période</param>
		/// <returns>retourn les interventions pour chaque Wheeler ou null si pas d'intervention pour la période donnée</returns>
		public async Task<List<Intervention>> ListTypeVehicleIdAndDateByCustomerIdAndDate(
			List<int> registrationsId, DateTime startDate, DateTime endDate, short idClient)
		{
			// The id list is the body; the client id and both dates follow as extra segments in
			// this order.
			string json = await WebApiClient.Post("ListTypeVehicleIdAndDateByCustomerIdAndDate"
				, registrationsId, idClient.ToString(), startDate.ToString("o"), endDate.ToString("o"));

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Liste de l'id de la vignette et du type d'intervention par client et par date
		/// </summary>
		/// <param name="idClient">id du client</param>
		///  <param name="dateNeeded">date</param>
		public async Task<List<(int, InterventionType)>> ListVehicleByClientIdAndDate(int idClient, DateTime dateNeeded)
		{
			// The query ends with a trailing "&" after dateNeeded; the server receives an empty
			// extra pair.
			string parameter = "?";

			parameter = parameter + "idClient=" + idClient.ToString() + "&";
			parameter = parameter + "dateNeeded=" + Uri.EscapeDataString(dateNeeded.ToString("o")) + "&";

			string json = await WebApiClient.GetFromQuery("ListVehicleByClientIdAndDate"
				, parameter);

			//on désérialise la chaîne json
			return json.Deserialize<List<(int, InterventionType)>>();
		}

		/// <summary>
		/// Recupère les iterventions planifier selon une date de début et de fin
		/// </summary>
		/// <param name="startDate">date de début période</param>
		/// <param name="endDate">date de fin période</param>
		/// <returns>retourne les interventions</returns>
		public async Task<List<Intervention>> ListInterventionPlanifiedByDate(DateTime startDate, DateTime endDate)
		{
			string parameter = "?";

			parameter = parameter + "startDate=" + Uri.EscapeDataString(startDate.ToString("o")) + "&";
			parameter = parameter + "endDate=" + Uri.EscapeDataString(endDate.ToString("o"));

			string json = await WebApiClient.GetFromQuery("ListInterventionPlanifiedByDate"
				, parameter);

			//on désérialise la chaîne json
			return json.Deserialize<List<Intervention>>();
		}

		/// <summary>
		/// Récupere les interventions provenant des ids véhicules donné et non planifié à venir
		/// </summary>
		/// <param name="wheelerIds">id des véhicules</param>
		/// <param name="idClient">id du client </param>
		/// <returns>retourne les interventions</returns>
		public async Task<Dictionary<int, List<Intervention>>> ListInterventionFromVehicleIds(List<int> wheelerIds, int idClient)
		{
			// The dictionary is keyed by vehicle id; the client id is sent as an extra segment
			// beside the id list in the body.
			string json = await WebApiClient.Post("ListInterventionFromVehicleIds", wheelerIds, idClient.ToString());
			//on désérialise la chaîne json
			return json.Deserialize<Dictionary<int, List<Intervention>>>();
		}

		/// <summary>
		/// Sends the ids and the reference time; returns the ids from the list given, as filtered
		/// by the server.
		/// </summary>
		public async Task<List<int>> FilterUnavailableVehicles(List<int> registrationIds, DateTime now)
		{
			string json = await WebApiClient.Post("FilterUnavailableVehicles", registrationIds, now.ToString("o"));
			return json.Deserialize<List<int>>();
		}

		#endregion
	}
}
