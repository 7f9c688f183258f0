using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    /// <summary>
    /// Client for interventions. No method here guards against an empty body, so that case is left
    /// to Deserialize.
    /// </summary>
    public class InterventionClient : BaseClient
    {
        public InterventionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Interventions", token)
        {
        }

        public async Task<Intervention> ChangeTransferToUninstall(Intervention itemToUpdate)
        {
            string json = await WebApiClient.Post("TransferToUninstall", itemToUpdate);
            return json.Deserialize<Intervention>();
        }

        public async Task<Intervention> Create(Intervention itemToCreate)
        {
            string json = await WebApiClient.Post(string.Empty, itemToCreate);
            return json.Deserialize<Intervention>();
        }

        /// <summary>
        /// The comment is URL-encoded into the query, so characters such as &amp; or # reach the
        /// server as written.
        /// </summary>
        public async Task<Intervention> Delete(int id, string comment)
        {
            string json = await WebApiClient.DeleteFromQuery(id.ToString(), $"?comment={Uri.EscapeDataString(comment)}");
            return json.Deserialize<Intervention>();
        }

        /// <summary>
        /// A null date formats as empty, giving for example startDate=&amp;endDate=... A set date
        /// uses the round-trip "o" format, such as 2020-01-31T00:00:00.0000000, URL-encoded so that a
        /// local date's + offset is kept.
        /// </summary>
        public async Task<InterventionExport> ExportInterventions(DateTime? startDate, DateTime? endDate, short customerId, bool needNotPlanned, bool needPlanned)
        {
            // Parameters are joined with &; the last one has no trailing separator.
            string query = "?";
            query += $"startDate={Uri.EscapeDataString(startDate?.ToString("o") ?? string.Empty)}&";
            query += $"endDate={Uri.EscapeDataString(endDate?.ToString("o") ?? string.Empty)}&";
            query += $"customerId={customerId}&";
            query += $"needNotPlanned={needNotPlanned}&";
            query += $"needPlanned={needPlanned}";

            string json = await WebApiClient.GetFromQuery("ExportInterventions", query);
            return json.Deserialize<InterventionExport>();
        }

        /// <summary>
        /// deepLoading is sent as True or False, the way bool.ToString writes it.
        /// </summary>
        public async Task<Intervention> Get(int id, bool deepLoading)
        {
            string json = await WebApiClient.GetFromQuery(id.ToString(), $"?deepLoading={deepLoading}");
            return json.Deserialize<Intervention>();
        }

        public async Task<List<ObjectHistoric>> GetHistoric(int id)
        {
            string json = await WebApiClient.Get(id + "/Historic");
            return json.Deserialize<List<ObjectHistoric>>();
        }

        public async Task<Intervention> GetInterventionFromVehicleId(int vehicleId)
        {
            string json = await WebApiClient.GetFromQuery("GetInterventionFromVehicleId/" + vehicleId.ToString(), string.Empty);
            return json.Deserialize<Intervention>();
        }

        public async Task<Intervention> GetInterventionFromVehicleIdWithRenting(int vehicleId)
        {
            string json = await WebApiClient.GetFromQuery("GetInterventionFromVehicleIdWithRenting/" + vehicleId.ToString(), string.Empty);
            return json.Deserialize<Intervention>();
        }

        public async Task<List<InterventionsStatistics>> GetStatistics()
        {
            string json = await WebApiClient.Get("Statistics");
            return json.Deserialize<List<InterventionsStatistics>>();
        }

        /// <summary>
        /// Both dates are required here, formatted with "o" and URL-encoded; the route is empty,
        /// while ListLight uses its own route with the same query.
        /// </summary>
        public async Task<List<InterventionLightForList>> List(DateTime startDate, DateTime endDate)
        {
            string query = "?";
            query += $"startDate={Uri.EscapeDataString(startDate.ToString("o"))}&";
            query += $"endDate={Uri.EscapeDataString(endDate.ToString("o"))}";

            string json = await WebApiClient.GetFromQuery(string.Empty, query);
            return json.Deserialize<List<InterventionLightForList>>();
        }

        public async Task<List<InterventionLightForList>> ListLight(DateTime startDate, DateTime endDate)
        {
            string query = "?";
            query += $"startDate={Uri.EscapeDataString(startDate.ToString("o"))}&";
            query += $"endDate={Uri.EscapeDataString(endDate.ToString("o"))}";

            string json = await WebApiClient.GetFromQuery("ListLight", query);
            return json.Deserialize<List<InterventionLightForList>>();
        }

        public async Task<InterventionExport> ListNotPlanned()
        {
            string json = await WebApiClient.Get("ListNotPlanned");
            return json.Deserialize<InterventionExport>();
        }

        public async Task<List<Intervention>> ListOrderedByCreatedDateOrUpdatedDate()
        {
            string json = await WebApiClient.Get("ListInterventionOrderedByCreatedDateOrUpdatedDate", string.Empty);
            return json.Deserialize<List<Intervention>>();
        }

        public async Task<Intervention> Update(int id, Intervention itemToUpdate)
        {
            string json = await WebApiClient.Put(id.ToString(), itemToUpdate);
            return json.Deserialize<Intervention>();
        }

        /// <summary>
        /// isCreation is passed as an extra argument in the text form of bool.ToString.
        /// </summary>
        public async Task<Intervention> ChangeToNoShow(Intervention itemToUpdate, bool isCreation = false)
        {
            string json = await WebApiClient.Post("ChangeToNoShow", itemToUpdate, isCreation.ToString());
            return json.Deserialize<Intervention>();
        }
    }
}
