/*
 * Names a material by id and description; MaterialType, stored as a byte, distinguishes SIM, badge
 * reader and housing.
 */
namespace GARNODOR.Entities
{
    public enum MaterialType : byte
    {
        SIM = 0,
        BadgeReader = 1,
        Housing = 2
    }

    public class MaterialEntity : BaseEntity
    {
        public int Id { get; set; }
        public MaterialType MaterialType { get; set; }
        public string Description { get; set; }
    }
}
