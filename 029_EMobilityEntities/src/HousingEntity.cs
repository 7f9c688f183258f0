/*
 * Stores one box's identity, phone and version, its last position with LocationDate, its vehicle
 * and energy readings, its current and next Bluetooth identifiers and its configuration. Most
 * reported values are nullable, so a row can exist before the box has sent them.
 */
using System;

namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum HousingConfigurationStateEntityEnum : byte
    {
    }

    /// <summary>
    /// One telematics box with its last reported vehicle state; CreatedDate comes from BaseEntity.
    /// </summary>
    public class HousingEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public string Phone { get; set; }
        public string Version { get; set; }
        public bool IsInstalled { get; set; }
        public bool TextModeOnly { get; set; }
        public DateTime? LastCommunicationDate { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public DateTime? LocationDate { get; set; }
        public int? WheelerRegistrationId { get; set; }
        /// <summary>
        /// Short like BookingEntity.PantheonCustomerId, and not nullable, so the row always carries
        /// a customer id.
        /// </summary>
        public short PantheonCustomerId { get; set; }

        public int? VehicleKilometer { get; set; }
        public short? VehicleBatteryVoltage { get; set; }
        public bool? VehicleEngineState { get; set; }
        public bool? VehicleIsMalfunctionIndicatorLamp { get; set; }
        public bool? VehicleImmobilizerEnable { get; set; }
        public bool? VehicleIsDoorLocked { get; set; }
        public short? EnergyPercentageLeft { get; set; }
        public short? EnergyAutonomyLeft { get; set; }
        public bool? EnergyIsCharging { get; set; }

        /// <summary>
        /// The current identifier and the next one are each kept with their own date; BookingEntity
        /// also holds a BluetoothIdentifier string.
        /// </summary>
        public string BluetoothIdentifier { get; set; }
        public DateTime? BluetoothIdentifierDate { get; set; }
        public string BluetoothIdentifierNext { get; set; }
        public DateTime? BluetoothIdentifierNextDate { get; set; }

        public DateTime? ConfigurationDate { get; set; }
        public string Configuration { get; set; }
        /// <summary>
        /// The enum names no members, so a new row holds the value 0.
        /// </summary>
        public HousingConfigurationStateEntityEnum ConfigurationState { get; set; }

        /// <summary>
        /// Short like HousingGroupEntity.Id; it is not nullable, so each housing row carries a
        /// group id.
        /// </summary>
        public short HousingGroupId { get; set; }
    }
}
