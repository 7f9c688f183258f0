using System;

namespace EMobility.Entities
{
    /// <summary>
    /// How a message's content bytes are to be read: Ascii as text, the others as raw bytes.
    /// </summary>
    public enum HousingMessageEntityType : byte
    {
        Ascii,
        Hexadecimal,
        VersionFilePart
    }

    /// <summary>
    /// One message exchanged with a box; CreatedDate comes from BaseEntity.
    /// </summary>
    public class HousingMessageEntity : BaseEntity
    {
        public int Id { get; set; }
        public byte[] Content { get; set; }
        public DateTime? ConfirmDate { get; set; }
        public HousingMessageEntityType Type { get; set; }
        public HousingStructureMessageType? StructureMessageType { get; set; }

        public int HousingId { get; set; }

        public int? BookingId { get; set; }
    }
}
