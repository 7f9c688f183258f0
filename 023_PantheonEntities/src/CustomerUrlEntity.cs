/*
 * Ties a URL of a given kind to one customer and one application type.
 */
namespace Pantheon.Entities
{
    public enum CustomerUrlType : byte
    {
        Api,
        Administration,
        WebSite
    }

    public class CustomerUrlEntity : BaseEntity
    {
        public int Id { get; set; }
        public CustomerUrlType UrlType { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Nothing here limits defaults to one per customer and kind.
        /// </summary>
        public bool IsDefault { get; set; }

        public short CustomerId { get; set; }
        public CustomerEntity Customer { get; set; }

        public short ApplicationTypeId { get; set; }
        public ApplicationTypeEntity ApplicationType { get; set; }
    }
}
