using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// Sets the status of an intervention's damage report; VehiclesNotPresent is optional.
    /// </summary>
    public class DamageReportStatusRequest
    {
        public int InterventionId { get; set; }

        public StatusDamageReport Status { get; set; }

        public VehiclesNotPresent ? VehiclesNotPresent { get; set; }
    }
}
