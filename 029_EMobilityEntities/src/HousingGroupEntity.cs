/*
 * A named group of boxes with a default version, a default flag, connection settings (Url, Login,
 * Password, ApiKey) and extra data.
 */
namespace EMobility.Entities
{
    public class HousingGroupEntity : BaseEntity
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string DefaultVersion { get; set; }
        public bool IsDefault { get; set; }
        public string Url { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string ApiKey { get; set; }
        public string AdditionalData { get; set; }

        /// <summary>
        /// Short like HousingTypeEntity.Id; the HousingType reference holds the same type as an
        /// object.
        /// </summary>
        public short HousingTypeId { get; set; }
        public HousingTypeEntity HousingType { get; set; }
    }
}
