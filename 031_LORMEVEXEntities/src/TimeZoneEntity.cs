namespace LORMEVEX.Entities
{
    /// <summary>
    /// A time zone by its id (IANA or Windows, as TimeZoneConverter reads it) with a reference point.
    /// </summary>
    public class TimeZoneEntity : BaseEntity
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }
}
