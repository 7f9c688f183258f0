namespace GARNODOR.Entities
{
    /// <summary>
    /// Where the damage is. The app sends 0 front, 1 back, 2 middle; the validator accepts ERROR
    /// up to BAD_PARK (the larger of its two upper bounds).
    /// </summary>
    public enum DamagePosition : byte
    {
        ERROR = 0,
        UNKNOWN = 3,
        BAD_PARK = 4
    }

    /// <summary>
    /// Which side. The app sends 0 right, 1 left; the validator accepts ERROR up to UNKNOWN.
    /// </summary>
    public enum DamageSide : byte
    {
        ERROR = 0,
        UNKNOWN = 2
    }

    /// <summary>
    /// Kind of damage. The app sends 0 bodywork to 3 other; the validator accepts UNKNOWN up to
    /// BOTH_TYPE (the largest of its three upper bounds).
    /// </summary>
    public enum DamageKind : byte
    {
        UNKNOWN = 0,
        DEPRECIATIVE = 4,
        MAINTENANCE = 5,
        BOTH_TYPE = 6
    }

    public class VehicleDamageEntity : BaseEntity
    {
        public int Id { get; set; }
        public DamagePosition Position { get; set; }
        public DamageSide Side { get; set; }
        public DamageKind Kind { get; set; }
        public string Comment { get; set; }
        public byte[] Photo { get; set; }
    }
}
