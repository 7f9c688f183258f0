using System;
using EMobility.Entities;

namespace GARNODOR.Entities
{
    /// <summary>
    /// Commands sent to a vehicle's box; the validator accepts 1 to 14. OPEN and CLOSE are the
    /// same values as Open and Close.
    /// </summary>
    public enum HousingActionTypeEntity : byte
    {
        Open = 1,
        OPEN = Open,
        Close = 2,
        CLOSE = Close,
        PrepareVehicle = 3,
        Stop = 4,
        SendConfiguration = 5,
        BookingCreation = 6,
        DeleteBooking = 7,
        StopStartedBooking = 8,
        ImmobilizationOn = 9,
        ImmobilizationOff = 10,
        ClosureLockOff = 11,
        AcquittementVehicleRestart = 12
    }

    /// <summary>
    /// State of a box command; the validator accepts 0 to 2. The app spells each state several
    /// ways: 0 still running (also the value of an empty reply), 1 done, 2 failed.
    /// </summary>
    public enum HousingActionStatusEntity : byte
    {
        PENDING = 0,
        InProcess = PENDING,
        BeingProcessed = PENDING,
        Confirming = PENDING,
        DONE = 1,
        Completed = DONE,
        Succeeded = DONE,
        Successful = DONE,
        FAILED = 2
    }

    public class HousingActionEntity : BaseEntity
    {
        public HousingActionTypeEntity ActionType { get; set; }
        public DateTime Date { get; set; }
        public HousingActionStatusEntity Status { get; set; }
        public int InterventionId { get; set; }
        public InterventionEntity Intervention { get; set; }
        public string HousingNumber { get; set; }
        public HousingInformationEntityType? HousingInformationType { get; set; }
    }
}
