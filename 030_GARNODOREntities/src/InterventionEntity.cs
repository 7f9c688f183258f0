using System;

namespace GARNODOR.Entities
{
    /// <summary>
    /// Intervention types. The validator accepts CHANGE_ODE_SEALED_BOX up to VEH_TO_VEH, both
    /// included, which spans the types the mobile app handles; Unknow (0) is outside. Sav is
    /// the same value as SAV.
    /// </summary>
    public enum InterventionType : byte
    {
        Unknow = 0,
        CHANGE_ODE_SEALED_BOX = 1,
        CHANGE_ODE_KERLINK = 2,
        SWAP = 3,
        INVERSE = 4,
        ECO_BOX_TO_VEH = 5,
        BoitierAVide = 6,
        Maintenance = 7,
        Delivery = 8,
        Repair = 9,
        SAV = 10,
        Sav = SAV,
        PDVDelivery = 11,
        Park = 12,
        Demo = 13,
        Exchange = 14,
        Collection = 15,
        Stock = 16,
        Disassembly = 17,
        VEH_TO_VEH = 18
    }

    /// <summary>
    /// Intervention states, numbered like the app's display statuses (0 not planned, 1 planned,
    /// 2 in progress, 3 done, 4 not done, 5 deleted). The validator's maximum is exclusive, so
    /// CANCELED itself is refused. Each spelling pair names one value.
    /// </summary>
    public enum InterventionStatus : byte
    {
        UNKNOWN = 0,
        IN_PROGRESS = 2,
        InProgress = IN_PROGRESS,
        Done = 3,
        Closed = Done,
        Unachieved = 4,
        CANCELED = 5,
        Cancelled = CANCELED
    }

    /// <summary>
    /// How the vehicle is run; the validator accepts BUSINESS_CAR (0) up to 6. BUSINESS_CAR is
    /// the same value as COMFORT and KERLINK_ODE the same as Electricity.
    /// </summary>
    public enum VehicleMode : byte
    {
        BUSINESS_CAR = 0,
        COMFORT = BUSINESS_CAR,
        Free = 1,
        Electricity = 2,
        KERLINK_ODE = Electricity,
        CherryPicker = 3,
        Pickup = 4,
        EFleet = 5,
        EColibri = 6
    }

    public class InterventionEntity : BaseEntity
    {
        public int Id { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StartValidationInterventionDate { get; set; }
        public DateTime? EndValidationInterventionDate { get; set; }
        public InterventionType Type { get; set; }
        public InterventionStatus Status { get; set; }
        public string EcoboxNumber { get; set; }
        public string NewEcoboxNumber { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
        public string ContactName { get; set; }
        public string PhoneNumber { get; set; }
        public string SecondContactName { get; set; }
        public string SecondPhoneNumber { get; set; }
        public short IdClient { get; set; }
        public int? PersonId { get; set; }
        public int LORMEVEXDestinationLocationId { get; set; }
        public int LORMEVEXLocationId { get; set; }
        public bool NeedSwitchMaterial { get; set; }
        public bool? IsMaterialSent { get; set; }
        public bool? IsRenting { get; set; }
        public float? RentingTime { get; set; }
        public bool? NeedInterventionValidation { get; set; }
        public VehicleMode VehicleMode { get; set; }
        public bool IsInvoiceReceived { get; set; }
        public bool? IsWiringError { get; set; }
        public int? OldVehicleId { get; set; }
        public int NewVehicleId { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
    }
}
