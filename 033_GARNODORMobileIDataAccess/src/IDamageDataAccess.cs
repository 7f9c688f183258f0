using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for damage data access
    /// </summary>
    public interface IDamageDataAccess
    {
        /// <summary>
        /// add damages to the damage report
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="damages">vehicle damages</param>
        /// <returns>task</returns>
        Task AddDamageToDamageReport(int interventionId, List<VehicleDamage> damages);
    }
}
