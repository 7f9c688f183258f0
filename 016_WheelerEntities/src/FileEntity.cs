namespace Wheeler.Entities
{
    /// <summary>
    /// A named document; Content is the raw file bytes.
    /// </summary>
    public class FileEntity : BaseEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public byte[] Content { get; set; }
    }
}
