/*
 * Declares asynchronous queries over interventions, most filtered by client id and by one or more
 * vehicle ids, with optional date windows and status lists; callers await each answer through its
 * Task.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V4.Ecolibri
{
	/// <summary>
	/// Appels métiers d'Ecolibri : planning des interventions par vignette et par client.
	/// </summary>
	public interface IEColibriClient
	{
		/// <summary>
		/// Nullable result, so a vehicle may yield no date.
		/// </summary>
		Task<DateTime?> GetUninstallDate(int idWheeler, int idClient);

		Task<List<WirmaInformation>> GetWirmaInformations(List<int> idsWheeler, int idClient);

		Task<List<Intervention>> ListInterventionByDateAndIdWheeler(int idWheeler, int idClient, DateTime beginDate, DateTime endDate);

		Task<List<Intervention>> ListInterventionByDateAndListIdWheeler(List<int> idsWheeler, int idClient, DateTime beginDate, DateTime endDate);

		Task<List<Intervention>> ListInterventionByVehicleId(int idWheeler, int idClient);

		Task<List<Intervention>> ListInterventionToBlockPlanning(List<int> idsWheeler, int idClient, DateTime beginDate, DateTime endDate, List<InterventionStatus> listInterventionStatus);

		/// <summary>
		/// Overload of the call above taking several DateTime pairs instead of one begin/end range.
		/// </summary>
		Task<List<Intervention>> ListInterventionToBlockPlanning(List<int> idsWheeler, int idClient, List<KeyValuePair<DateTime, DateTime>> dates, List<InterventionStatus> listInterventionStatus);

		Task<List<Intervention>> ListInterventionByVehicleIdAndStatus(int vehicleId, int idClient, List<InterventionStatus> interventionsStatus);

		/// <summary>
		/// Here the client id is a short and comes last, unlike the int used elsewhere.
		/// </summary>
		Task<List<Intervention>> ListTypeVehicleIdAndDateByCustomerIdAndDate(List<int> registrationsId, DateTime startDate, DateTime endDate, short idClient);

		Task<List<(int, InterventionType)>> ListVehicleByClientIdAndDate(int idClient, DateTime dateNeeded);

		Task<List<Intervention>> ListInterventionPlanifiedByDate(DateTime startDate, DateTime endDate);

		/// <summary>
		/// Results come back grouped in a dictionary keyed by an int rather than as one flat list.
		/// </summary>
		Task<Dictionary<int, List<Intervention>>> ListInterventionFromVehicleIds(List<int> wheelerIds, int idClient);

		/// <summary>
		/// Takes no client id; the caller supplies the reference time as now.
		/// </summary>
		Task<List<int>> FilterUnavailableVehicles(List<int> registrationIds, DateTime now);
	}
}
