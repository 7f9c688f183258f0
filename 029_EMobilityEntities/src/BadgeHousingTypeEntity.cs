namespace EMobility.Entities
{
    /// <summary>
    /// Link row giving a badge its number for one housing type.
    /// </summary>
    public class BadgeHousingTypeEntity : BaseEntity
    {
        public int BadgeId { get; set; }
        public short HousingTypeId { get; set; }
        public string Number { get; set; }
    }
}
