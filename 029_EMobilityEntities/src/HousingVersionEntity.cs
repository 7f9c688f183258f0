using System;

namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum HousingVersionEntityStatus : byte
    {
    }

    /// <summary>
    /// One firmware release A.B.C.D of a housing type, with its file.
    /// </summary>
    public class HousingVersionEntity : BaseEntity
    {
        public int Id { get; set; }
        public HousingVersionEntityStatus Status { get; set; }
        public byte[] File { get; set; }
        public int FileSize { get; set; }
        public bool MultiMessageEnabled { get; set; }
        public bool MessageWithoutWhatsNewEnabled { get; set; }
        public bool BluetoothEnabled { get; set; }
        public short VersionA { get; set; }
        public short VersionB { get; set; }
        public short VersionC { get; set; }
        public short VersionD { get; set; }
        public string Changelog { get; set; }
        public DateTime PublicationDate { get; set; }

        public short HousingTypeId { get; set; }
        public HousingTypeEntity HousingType { get; set; }
    }
}
