namespace EMobility.Entities
{
    /// <summary>
    /// Kinds of box. TC is the fallback for a name with no match; REALSTICS_S to MY_SCOOT is the
    /// range accepted for an intervention's material, so new kinds go inside it.
    /// </summary>
    public enum HousingTypeEntityEnum : byte
    {
        TC = 0,
        REALSTICS_S = 1,
        MY_SCOOT = 2
    }

    public class HousingTypeEntity : BaseEntity
    {
        public short Id { get; set; }
        public HousingTypeEntityEnum Type { get; set; }
        public string MessagePassword { get; set; }
    }
}
