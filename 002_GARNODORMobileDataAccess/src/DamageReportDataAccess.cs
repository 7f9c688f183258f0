using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Passes damage report calls for one intervention to the web service client and keeps no state
    /// between calls.
    /// </summary>
    public class DamageReportDataAccess : BaseDataAccess, IDamageReportDataAccess
    {
        /// <summary>
        /// Shared by every method here, so they all use whatever token and address the client was
        /// given.
        /// </summary>
        private readonly DamageReportClient damageReportClient;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DamageReportDataAccess"/> class.
        /// </summary>
        public DamageReportDataAccess(DamageReportClient damageReportClient)
        {
            // A null client is not rejected here and only fails on the first call.
            this.damageReportClient = damageReportClient;
        }

        #endregion

        #region IDamageReportDataAccess implementation

        /// <summary>
        /// Gets the damage report status
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <returns>status</returns>
        public Task<StatusDamageReport> GetDamageReportStatus(int interventionId)
        {
            // The task is returned without awaiting, so this method adds no stack frame to a
            // failure.
            return damageReportClient.GetDamageReportStatus(interventionId);
        }

        /// <summary>
        /// Set the damage report status
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="status">status</param>
        /// <param name="vehiclesNotPresent">Is vehicle present</param>
        /// <returns>damage report</returns>
        public Task<ReportDamage> SetStatus(int interventionId, StatusDamageReport status, VehiclesNotPresent? vehiclesNotPresent = null)
        {
            // When vehiclesNotPresent is left out, null is passed on to the client as it is.
            return damageReportClient.SetStatus(interventionId, status, vehiclesNotPresent);
        }

        /// <summary>
        /// Set the trouble dashboard
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="photo">Photo taken</param>
        /// <returns>task</returns>
        public Task SetTroubleDashboard(int interventionId, byte[] photo)
        {
            // The photo bytes are passed through unchanged, with no size or null check in this
            // layer.
            return damageReportClient.SetTroubleDashboard(interventionId, photo);
        }

        /// <summary>
        /// Set if vehicle is present or not on the place
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isPresent">vehicle is present</param>
        /// <returns>task</returns>
        public Task SetVehicleIsPresent(int interventionId, bool isPresent)
        {
            // Passes the presence flag through as given; this layer keeps no record of it.
            return damageReportClient.SetVehicleIsPresent(interventionId, isPresent);
        }

        /// <summary>
        /// Set if vehicle is started or not
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isStarted">vehicle is started</param>
        /// <returns>task</returns>
        public Task SetVehicleIsStarted(int interventionId, bool isStarted)
        {
            // Passes the started flag through without checking whether the vehicle was first
            // marked present.
            return damageReportClient.SetVehicleIsStarted(interventionId, isStarted);
        }

        /// <summary>
        /// Start the damage reporting
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <returns>intervention</returns>
        public Task<Intervention> StartDamageReporting(int interventionId)
        {
            // Returns the intervention from the client, so the caller should use it in place of
            // any copy it holds.
            return damageReportClient.StartDamageReporting(interventionId);
        }

        /// <summary>
        /// Set if centralization is operate
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isOperate">centralization is operate</param>
        /// <returns>task</returns>
        public Task SetCentralization(int interventionId, bool isOperate)
        {
            // Passes the flag through; this layer neither stores nor checks it.
            return damageReportClient.SetCentralization(interventionId, isOperate);
        }
        #endregion
    }
}
