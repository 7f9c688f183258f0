using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2
{
	public class DamageReportClient : BaseClient
	{
		#region Constructors
		/// <summary>
		/// Initialise le client avec en paramètre l'uri de récupération du token basér sur l'identification
		/// </summary>
		public DamageReportClient(string baseUri, string token)
			: base(baseUri, "V2/GARNODOR/DamageReport", token)
		{

		}
		#endregion

		#region Methods

		/// <summary>
		/// retourne le status de l'état des lieux
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		/// <returns>le status</returns>
		public async Task<StatusDamageReport> GetDamageReportStatus(int interventionId)
		{
			// An empty action yields a URL of the route followed by the intervention id.
			string json = await WebApiClient.Get(string.Empty, interventionId.ToString());

			if (string.IsNullOrEmpty(json))
			{
				// An empty reply returns the enum default, which callers cannot tell apart from a
				// real status with that value.
				return default;
			}

			return json.Deserialize<StatusDamageReport>();
		}

		/// <summary>
		/// Tache de fond : met à jour l'état des lieux
		/// </summary>
		/// <param name="interventionId">Id de l'intervention</param>
		/// <param name="status">status de l'état des lieux</param>
		/// <param name="vehiclesNotPresent">Motif de la non présence</param>
		public async Task<ReportDamage> SetStatus(int interventionId,
			StatusDamageReport status,
			VehiclesNotPresent? vehiclesNotPresent = null)
		{
			// vehiclesNotPresent stays null unless given, so the reason is only sent with a status
			// that needs it.
			DamageReportStatusRequest request = new DamageReportStatusRequest()
			{
				InterventionId = interventionId,
				Status = status,
				VehiclesNotPresent = vehiclesNotPresent
			};

			
			string json = await WebApiClient.Post("SetStatus", request);

			if (string.IsNullOrEmpty(json))
			{
				return null;
			}

			return json.Deserialize<ReportDamage>();


		}

		/// <summary>
		/// mise à jour du dommage dashborad
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		/// <param name="photo">la photo prise par le client</param>
		public async Task SetTroubleDashboard(int interventionId,
			byte[] photo)
		{
			DamageReportPostRequest request = new DamageReportPostRequest()
			{
				InterventionId = interventionId,
				Photo = photo
			};

			await WebApiClient.Post("SetTroubleDashboard", request);
		}

		/// <summary>
		/// met à jour l'information si le le véhicule est présent ou non
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		/// <param name="isPresent">permet d'indiquer si il est bien present</param>
		public async Task SetVehicleIsPresent(int interventionId,
			bool isPresent)
		{
			// bool interpolates as "True" or "False"; the server binding must accept that casing.
			string parameter = "?";
			parameter = parameter + $"interventionId={interventionId}&";
			parameter = parameter + $"isPresent={isPresent}";

			await WebApiClient.PatchFromQuery("SetVehicleIsPresent",
				parameter);
		}

		/// <summary>
		/// met à jour l'information si le le véhicule à démarré ou non
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		/// <param name="isStarted">permet d'indiquer si il a démarré</param>
		public async Task SetVehicleIsStarted(int interventionId,
			bool isStarted)
		{
			string parameter = "?";
			parameter = parameter + $"interventionId={interventionId}&";
			parameter = parameter + $"isStarted={isStarted}";

			await WebApiClient.PatchFromQuery("SetVehicleIsStarted",
				parameter);
		}

		/// <summary>
		/// démarre un état des lieux
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		public async Task<Intervention> StartDamageReporting(int interventionId)
		{
			// The action is only a query string on the base route, with an empty string as body.
			string json = await WebApiClient.Post($"?interventionId={interventionId}", string.Empty);

			// An empty reply means no intervention was returned, so null is given back.
			if (string.IsNullOrEmpty(json))
			{
				return null;
			}

			return json.Deserialize<Intervention>();
		}

		/// <summary>
		/// Permet de changer l'état de la centralisation
		/// </summary>
		/// <param name="interventionId">id de l'intervention</param>
		/// <param name="isCentralizationOperate">etat de la centralisation</param>
		public async Task SetCentralization(int interventionId, bool isCentralizationOperate)
		{
			string parameter = "?";
			parameter = parameter + $"interventionId={interventionId}&";
			parameter = parameter + $"isCentralizationOperate={isCentralizationOperate}";

			await WebApiClient.PatchFromQuery("SetCentralization",
				parameter);
		}

		#endregion
	}
}
