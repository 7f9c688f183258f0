/*
 * A named ecobox with a renting flag and a float renting time, matching InterventionEntity's.
 */
namespace GARNODOR.Entities
{
    public class EcoboxEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsRenting { get; set; }
        public float RentingTime { get; set; }
    }
}
