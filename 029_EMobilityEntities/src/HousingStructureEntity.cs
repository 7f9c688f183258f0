namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum HousingStructureEntityStatus : byte
    {
    }

    /// <summary>
    /// Message layout of a housing type, valid from version A.B.C.D on.
    /// </summary>
    public class HousingStructureEntity : BaseEntity
    {
        public int Id { get; set; }
        public HousingStructureEntityStatus Status { get; set; }
        public short FromVersionA { get; set; }
        public short FromVersionB { get; set; }
        public short FromVersionC { get; set; }
        public short FromVersionD { get; set; }

        public short HousingTypeId { get; set; }
        public HousingTypeEntity HousingType { get; set; }
    }
}
