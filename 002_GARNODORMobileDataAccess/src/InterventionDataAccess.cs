using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Intervention data access class
    /// </summary>
    public class InterventionDataAccess : BaseDataAccess, IInterventionDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private readonly InterventionClient interventionClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="InterventionDataAccess"/> class.
        /// </summary>
        public InterventionDataAccess(InterventionClient interventionClient) : base()
        {
            // A null client is kept as given and only fails on the first call.
            this.interventionClient = interventionClient;
        }

        #region Impletementation IInterventionDataAccess
        /// <summary>
        /// gets the list of interventions of technician
        /// </summary>
        /// <param name="technicianId">identifier of technician</param>
        /// <returns>the list of interventions</returns>
        public async Task<IList<Intervention>> GetListInterventionsOfTechnician(int technicianId)
        {
            // The list is returned as the client gives it, with no filtering or sorting here.
            return await interventionClient.List(technicianId);
        }

        /// <summary>
        /// Updates the intervention.
        /// </summary>
        /// <param name="itemToCreateOrUpdate">The item to create or update.</param>
        /// <returns>the updated intervention</returns>
        public async Task<Intervention> Update(Intervention itemToCreateOrUpdate)
        {
            // The identifier is taken from the item, so a null item throws before any request is
            // sent.
            return await interventionClient.Update(itemToCreateOrUpdate.Id, itemToCreateOrUpdate);
        }
        #endregion
    }
}
