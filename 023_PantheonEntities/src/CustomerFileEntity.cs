/*
 * A customer document's raw bytes, tagged by file type.
 */
namespace Pantheon.Entities
{
    public enum CustomerFileType : short
    {
        TermsOfService = 0,
        /// <summary>
        /// Value 1 is skipped, so stored values must stay 0 and 2.
        /// </summary>
        DataProtectionPrivacyPolicy = 2
    }

    public class CustomerFileEntity : BaseEntity
    {
        public short CustomerId { get; set; }
        public CustomerEntity Customer { get; set; }

        public CustomerFileType FileType { get; set; }
        public byte[] Content { get; set; }
    }
}
