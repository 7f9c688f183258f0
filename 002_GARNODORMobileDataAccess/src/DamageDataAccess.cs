using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Collections.Generic;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Passes damage calls straight to the web service client and adds no checks or state of its
    /// own.
    /// </summary>
    public class DamageDataAccess : BaseDataAccess, IDamageDataAccess
    {
        /// <summary>
        /// The client is supplied by the caller and is never replaced after construction.
        /// </summary>
        private readonly DamageClient damageClient;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DamageDataAccess"/> class.
        /// </summary>
        public DamageDataAccess(DamageClient damageClient)
        {
            // A null client is kept as given and only fails when a method is first called.
            this.damageClient = damageClient;
        }

        #endregion

        #region IDamageDataAccess implementation

        /// <summary>
        /// add damages to the damage report
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="damages">vehicle damages</param>
        /// <returns>task</returns>
        public Task AddDamageToDamageReport(int interventionId, List<VehicleDamage> damages)
        {
            // The client's task is returned without awaiting, so any failure surfaces in the
            // caller's await, not here.
            return damageClient.AddDamageToDamageReport(interventionId, damages);
        }

        #endregion
    }
}
