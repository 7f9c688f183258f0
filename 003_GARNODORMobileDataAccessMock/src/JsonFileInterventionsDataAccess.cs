namespace GARNODOR.Mobile.DataAccess.Mock
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text.Json;
    using System.Threading.Tasks;
    using GARNODOR.BusinessObject;
    using GARNODOR.Mobile.Helper;
    using GARNODOR.Mobile.IDataAccess;

    /// <summary>
    /// Json file interventions data access.
    /// </summary>
    public class JsonFileInterventionsDataAccess : JsonFileBaseDataAccess, IInterventionDataAccess
    {
        /// <summary>
        /// The interventions json file path.
        /// </summary>
        private const string InterventionsJsonFilePath = "interventions.json";

        /// <summary>
        /// Gets the list interventions of the technician.
        /// </summary>
        /// <returns>The list interventions of the technician.</returns>
        /// <param name="technicianId">Technical identifier.</param>
        public async Task<IList<Intervention>> GetListInterventionsOfTechnician(int technicianId)
        {
            // Waits one second before reading so callers see a delay like a network call, which
            // exercises loading states in tests and demos.
            await Task.Delay(1000);

            // The technicianId argument is not used, so every technician gets the same full list
            // from interventions.json. The file is read from the Data folder resolved against this
            // assembly, so it must be bundled with this project.
            return JsonSerializer.Deserialize<List<Intervention>>(await FileHelper.ReadAsString(InterventionsJsonFilePath, JsonFileBaseDataAccess.JsonSubFolderPath, Assembly.GetExecutingAssembly()));
        }

        /// <summary>
        /// Update the specified intervention.
        /// </summary>
        /// <returns>The updated intervention.</returns>
        /// <param name="itemToCreateOrUpdate">Intervention to update.</param>
        public async Task<Intervention> Update(Intervention itemToCreateOrUpdate)
        {
            await Task.Delay(1000);

            // interventions.json is read-only, so the intervention is given back as it was sent,
            // the way the web service answers an update.
            return itemToCreateOrUpdate;
        }
    }
}
