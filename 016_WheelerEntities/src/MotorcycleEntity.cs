/*
 * Links a vehicle by VehicleId, adding no data beyond the inherited timestamps.
 */
namespace Wheeler.Entities
{
    public class MotorcycleEntity : BaseEntity
    {
        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }
    }
}
