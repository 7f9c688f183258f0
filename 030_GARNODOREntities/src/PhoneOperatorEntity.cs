namespace GARNODOR.Entities
{
    /// <summary>
    /// SIM operators; the validator accepts FREE up to VIRGIN, both included, so 0 is refused.
    /// </summary>
    public enum Operator : byte
    {
        FREE = 1,
        VIRGIN = 2
    }

    public class PhoneOperatorEntity : BaseEntity
    {
        public int Id { get; set; }
        public Operator Operator { get; set; }
        public string AccessPointName { get; set; }
    }
}
