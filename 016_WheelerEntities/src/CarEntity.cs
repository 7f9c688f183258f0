/*
 * Holds car-specific data for one vehicle, linked through VehicleId and the Vehicle reference.
 * Fuel and gearbox kinds are byte-backed enums whose zero value is Unknown, so a field left at its
 * default reads as Unknown rather than a real kind.
 */
namespace Wheeler.Entities
{
    /// <summary>
    /// Members carry explicit byte values, so changing one alters the meaning of any number already
    /// stored.
    /// </summary>
    public enum CarFuelType : byte
    {
        Unknown = 0,
        Diesel = 1,
        Gasoline = 2,
        LiquefiedPetroleumGas = 3,
        NaturalGas = 4,
        Hydrogen = 5,
        Electric = 6
    }

    public enum CarGearBoxType : byte
    {
        Unknown = 0,
        Automatic = 1,
        Manual = 2
    }

    public class CarEntity : BaseEntity
    {
        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }

        public byte PlaceNumber { get; set; }

        public byte? DoorsNumber { get; set; }

        public int? BootVolume { get; set; }

        public int? TotalVolume { get; set; }

        public CarFuelType FuelType { get; set; }

        public bool Hybrid { get; set; }

        public CarGearBoxType GearBoxType { get; set; }

        public byte GearBoxNumber { get; set; }

        public short AdministrativePower { get; set; }

        public short MaximalPower { get; set; }

        public decimal? MixedConsumption { get; set; }

        public short? TankCapacity { get; set; }

        public string EnvironmentalClass { get; set; }

        public decimal CarboneDioxide { get; set; }
    }
}
