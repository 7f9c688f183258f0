namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum HousingStructureMessageType : byte
    {
    }

    /// <summary>
    /// No member is named by the code.
    /// </summary>
    public enum HousingStructureParameterType : byte
    {
    }

    /// <summary>
    /// No member is named by the code.
    /// </summary>
    public enum HousingStructureDataType : byte
    {
    }

    /// <summary>
    /// One field of a structure's message, in Order; it may carry a housing information reading.
    /// </summary>
    public class HousingStructureMessageEntity : BaseEntity
    {
        public int Id { get; set; }
        public HousingStructureMessageType MessageType { get; set; }
        public short Order { get; set; }
        public HousingStructureParameterType? ParameterType { get; set; }
        public HousingStructureDataType DataType { get; set; }
        public HousingInformationEntityType? HousingInformationType { get; set; }

        public int HousingStructureId { get; set; }
        public HousingStructureEntity HousingStructure { get; set; }
    }
}
