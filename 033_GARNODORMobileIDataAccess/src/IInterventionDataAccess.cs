using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for intervention data access
    /// </summary>
    public interface IInterventionDataAccess
    {
        /// <summary>
        /// Gets the list interventions of the technician.
        /// </summary>
        /// <param name="technicianId">Technician identifier.</param>
        /// <returns>The list interventions of the technician.</returns>
        Task<IList<Intervention>> GetListInterventionsOfTechnician(int technicianId);

        /// <summary>
        /// Updates the intervention.
        /// </summary>
        /// <param name="itemToCreateOrUpdate">The intervention.</param>
        /// <returns>The updated intervention.</returns>
        Task<Intervention> Update(Intervention itemToCreateOrUpdate);
    }
}
