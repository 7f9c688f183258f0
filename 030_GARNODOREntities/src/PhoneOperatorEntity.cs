namespace GARNODOR.Entities
{
    /// <summary>
    /// SIM operators; the validator accepts FREE up to VIRGIN, both included, so 0 is refused.
    /// </summary>
    public enum Operator : byte
    {
        FREE = 1,
        Bouygues = 2,
        DeutchTelecomKuantic = 3,
        Orange = 4,
        OrangeResilience = 5,
        Proximus = 6,
        SFR = 7,
        SwissCom = 8,
        Tango = 9,
        VIRGIN = 10
    }

    public class PhoneOperatorEntity : BaseEntity
    {
        public int Id { get; set; }
        public Operator Operator { get; set; }
        public string AccessPointName { get; set; }
    }
}
