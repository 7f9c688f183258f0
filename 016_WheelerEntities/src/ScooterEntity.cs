/*
 * Adds a nullable ChargingTime to a vehicle referenced by VehicleId.
 */
namespace Wheeler.Entities
{
    public class ScooterEntity : BaseEntity
    {
        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }

        public short? ChargingTime { get; set; }
    }
}
