using System;

namespace GARNODOR.Entities
{
    /// <summary>
    /// State of a damage report (check-in); the validator accepts UNKNOWN up to INVALIDATE, both
    /// included. The app sets NoGenerated when a check-in is abandoned (no report, read back as
    /// Null) and Done when it ends (read back as Vehicule_recupere, which opens the validation).
    /// </summary>
    public enum StatusDamageReport : byte
    {
        UNKNOWN = 0,
        Null = UNKNOWN,
        NoGenerated = UNKNOWN,
        Draft = 1,
        Cloture = 2,
        Vehicule_recupere = 3,
        Done = Vehicule_recupere,
        INVALIDATE = 4
    }

    public enum VehiclesNotPresent : byte
    {
        OldVehicle,
        NewVehicle,
        Both
    }

    public class ReportDamageEntity : BaseEntity
    {
        public int Id { get; set; }
        public int InterventionId { get; set; }
        public DateTime StartDate { get; set; }
        public bool IsPresent { get; set; }
        public bool IsStarted { get; set; }
        public byte[] Photo { get; set; }
        public StatusDamageReport Status { get; set; }
        public bool IsCentralizationOperate { get; set; }
    }
}
