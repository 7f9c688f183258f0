using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for damage report data access
    /// </summary>
    public interface IDamageReportDataAccess
    {
        /// <summary>
        /// Gets the damage report status
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <returns>status</returns>
        Task<StatusDamageReport> GetDamageReportStatus(int interventionId);

        /// <summary>
        /// Set the damage report status
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="status">status</param>
        /// <param name="vehiclesNotPresent">Is vehicle present</param>
        /// <returns>damage report</returns>
        Task<ReportDamage> SetStatus(int interventionId, StatusDamageReport status, VehiclesNotPresent? vehiclesNotPresent = null);

        /// <summary>
        /// Set the trouble dashboard
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="photo">Photo taken</param>
        /// <returns>task</returns>
        Task SetTroubleDashboard(int interventionId, byte[] photo);

        /// <summary>
        /// Set if vehicle is present or not on the place
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isPresent">vehicle is present</param>
        /// <returns>task</returns>
        Task SetVehicleIsPresent(int interventionId, bool isPresent);

        /// <summary>
        /// Set if vehicle is started or not
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isStarted">vehicle is started</param>
        /// <returns>task</returns>
        Task SetVehicleIsStarted(int interventionId, bool isStarted);

        /// <summary>
        /// Start the damage reporting
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <returns>intervention</returns>
        Task<Intervention> StartDamageReporting(int interventionId);

        /// <summary>
        /// Set if centralization is operate
        /// </summary>
        /// <param name="interventionId">intervention identifier</param>
        /// <param name="isOperate">centralization is operate</param>
        /// <returns>task</returns>
        Task SetCentralization(int interventionId, bool isOperate);
    }
}
