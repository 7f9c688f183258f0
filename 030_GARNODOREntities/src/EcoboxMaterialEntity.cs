/*
 * Pairs an ecobox with a material, each pairing having its own Id.
 */
namespace GARNODOR.Entities
{
    public class EcoboxMaterialEntity : BaseEntity
    {
        public int Id { get; set; }
        public int EcoboxId { get; set; }
        public int MaterialId { get; set; }
    }
}
