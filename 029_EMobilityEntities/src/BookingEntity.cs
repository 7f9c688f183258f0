using System;

namespace EMobility.Entities
{
    /// <summary>
    /// 0 is left unnamed: a booking whose status was never set is neither started nor checked out.
    /// </summary>
    public enum BookingEntityStatusEnum : byte
    {
        STARTED = 1,
        CheckOut = 2
    }

    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum BookingEntitySource : byte
    {
    }

    public class BookingEntity : BaseEntity
    {
        public int Id { get; set; }
        public string BookingCode { get; set; }
        public short PantheonCustomerId { get; set; }
        public BookingEntityStatusEnum Status { get; set; }
        public BookingEntitySource? Source { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public short? StartTimeout { get; set; }
        public short? StopTimeout { get; set; }
        public string BluetoothIdentifier { get; set; }
        public string ExternalId { get; set; }

        public int? HousingId { get; set; }
    }
}
