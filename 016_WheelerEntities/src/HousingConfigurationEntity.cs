/*
 * Names a configuration tied to one vehicle model by VehicleModelId, holding text for four
 * readings: kilometres, percentage of energy left, autonomy left and whether energy is charging,
 * plus a ConfirmLock flag and a CanBusSpeed value.
 */
namespace Wheeler.Entities
{
    public class HousingConfigurationEntity : BaseEntity
    {
        public short Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Each reading has an Identifier string and a Calculation string side by side; nothing
        /// here parses either.
        /// </summary>
        public string KilometerIdentifier { get; set; }

        public string KilometerCalculation { get; set; }

        public string PercentageEnergyLeftIdentifier { get; set; }

        public string PercentageEnergyLeftCalculation { get; set; }

        public string AutonomyEnergyLeftIdentifier { get; set; }

        public string AutonomyEnergyLeftCalculation { get; set; }

        public string EnergyIsChargingIdentifier { get; set; }

        public string EnergyIsChargingCalculation { get; set; }

        public bool ConfirmLock { get; set; }

        public short CanBusSpeed { get; set; }

        public int VehicleModelId { get; set; }

        public VehicleModelEntity VehicleModel { get; set; }
    }
}
