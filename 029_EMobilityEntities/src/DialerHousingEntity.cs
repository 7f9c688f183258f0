namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum DialerHousingTypeEntityEnum : byte
    {
    }

    /// <summary>
    /// Link row between a dialer and a housing; CreatedDate comes from BaseEntity.
    /// </summary>
    public class DialerHousingEntity : BaseEntity
    {
        public int Id { get; set; }
        public DialerHousingTypeEntityEnum Type { get; set; }

        public int HousingId { get; set; }

        public short DialerId { get; set; }
    }
}
