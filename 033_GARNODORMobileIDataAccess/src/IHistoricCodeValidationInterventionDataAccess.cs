using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for historic code validation intervention data access
    /// </summary>
    public interface IHistoricCodeValidationInterventionDataAccess
    {
        /// <summary>
        /// Adds the code validation intervention.
        /// </summary>
        /// <param name="historicCodeValidationIntervention">The historic code validation intervention.</param>
        /// <returns>Result of API</returns>
        Task<KeyValuePair<bool, HistoricCodeValidationIntervention>> Create(HistoricCodeValidationIntervention historicCodeValidationIntervention);
    }
}
