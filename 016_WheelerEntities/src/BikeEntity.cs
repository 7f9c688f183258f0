/*
 * Extends a vehicle, referenced by VehicleId, with bike data; ChargingTime may be null.
 */
namespace Wheeler.Entities
{
    public class BikeEntity : BaseEntity
    {
        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }

        public bool ElectricBike { get; set; }

        public short? ChargingTime { get; set; }
    }
}
