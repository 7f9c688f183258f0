/*
 * Names a vehicle model of one VehicleModelType, tied to a brand by BrandId.
 */
namespace Wheeler.Entities
{
    /// <summary>
    /// Implicit values run from 0 to 3 in declaration order.
    /// </summary>
    public enum VehicleModelType : byte
    {
        Car,

        Bike,

        Scooter,

        Motorcycle
    }

    public class VehicleModelEntity : BaseEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public VehicleModelType VehicleModelType { get; set; }

        public short BrandId { get; set; }

        public BrandEntity Brand { get; set; }
    }
}
