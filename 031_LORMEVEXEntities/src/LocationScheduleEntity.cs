namespace LORMEVEX.Entities
{
    public enum DayEnum : byte
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday,
        PublicHoliday
    }

    /// <summary>
    /// One opening slot of a site; hours are minutes from midnight (0 to 1440).
    /// </summary>
    public class LocationScheduleEntity : BaseEntity
    {
        public int Id { get; set; }
        public DayEnum Day { get; set; }
        public short OpeningHour { get; set; }
        public short ClosingHour { get; set; }
    }
}
