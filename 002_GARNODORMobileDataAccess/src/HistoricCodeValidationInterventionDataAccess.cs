using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Class for historic code validation intervention
    /// </summary>
    public class HistoricCodeValidationInterventionDataAccess : BaseDataAccess, IHistoricCodeValidationInterventionDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private HistoricCodeValidationInterventionClient historicCodeValidationInterventionClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricCodeValidationInterventionDataAccess"/> class.
        /// </summary>
        public HistoricCodeValidationInterventionDataAccess(HistoricCodeValidationInterventionClient historicCodeValidationInterventionClient)
        {
            // The field is not readonly, but nothing in this class assigns it after construction.
            this.historicCodeValidationInterventionClient = historicCodeValidationInterventionClient;
        }

        #region IHistoricCodeValidationInterventionDataAccess Impletementation

        /// <summary>
        /// Adds the code validation intervention.
        /// </summary>
        /// <param name="historicCodeValidationIntervention">The historic code validation intervention.</param>
        /// <returns>Result of API</returns>
        public async Task<KeyValuePair<bool, HistoricCodeValidationIntervention>> Create(HistoricCodeValidationIntervention historicCodeValidationIntervention)
        {
            // The bool key and the returned record come from the client as they are; this layer
            // does not read them.
            return await historicCodeValidationInterventionClient.Create(historicCodeValidationIntervention);
        }


        #endregion
    }

}
