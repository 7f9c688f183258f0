/*
 * Customer settings record covering hosting, booking timings, feature switches, logos, contact and
 * legal links, currency and tax, plus the small enums it uses. Values are stored as set, with no
 * checks on ranges or on how fields relate, so callers must keep those rules.
 */
using DaldeZo.Library.Currency;
using System;
using System.ComponentModel.DataAnnotations;
using Wheeler.Entities;

namespace Pantheon.Entities
{
    /// <summary>
    /// No explicit values, so members are 0, 1 and 2 in declared order; reordering or inserting
    /// members changes the stored numbers.
    /// </summary>
    public enum CustomerHostType : byte
    {
        AzureFrance,
        OrangeFrance,
        AzureELRIVIO
    }

    public enum CustomerLogoExtension : byte
    {
        JPG = 0,
        JPEG = 1,
        PNG = 2
    }

    public enum CustomerTrainingMode : byte
    {
        Remote = 0,
        OnSite = 1
    }

    public class CustomerEntity : BaseEntity
    {
        /// <summary>
        /// Short key, so ids stop at 32767; the CustomerId fields of the other entities use the
        /// same type.
        /// </summary>
        public short Id { get; set; }

        public string Name { get; set; }

        public CustomerHostType HostType { get; set; }

        public bool Active { get; set; }

        public bool BusinessToConsumer { get; set; }

        public bool CarSharingOldVersion { get; set; }

        /// <summary>
        /// Plain hour numbers with no range check, and nothing here keeps the start below the end.
        /// </summary>
        public short DayRateStartHour { get; set; }

        public short DayRateEndHour { get; set; }

        public bool GeofencingEnabled { get; set; }

        /// <summary>
        /// Nullable like StartTimeout and EndTimeout, so these can be left unset, while the other
        /// short settings default to zero.
        /// </summary>
        public byte? Signal { get; set; }

        public short? StartTimeout { get; set; }

        public short? EndTimeout { get; set; }

        public short CreationStartToleranceDelay { get; set; }

        public short DelayBetweenBookings { get; set; }

        public short OnDemandBookingDuration { get; set; }

        public short PercentageEnergyLeftAlert { get; set; }

        public bool AllowBookingForAllOrganization { get; set; }

        public bool BluetoothEnabled { get; set; }

        public bool BlockBookingEndForVehicleNotInCharge { get; set; }

        public bool BadgeRequired { get; set; }

        public short BookingStartReminderDelay { get; set; }

        public SolutionType SolutionType { get; set; }

        public string DefaultLanguage { get; set; }

        /// <summary>
        /// Raw image bytes; LogoExtension records their format and is null until set.
        /// </summary>
        public byte[] Logo { get; set; }

        public CustomerLogoExtension? LogoExtension { get; set; }

        public byte[] BackOfficeLogo { get; set; }

        public CustomerLogoExtension? BackOfficeLogoExtension { get; set; }

        public string Address { get; set; }

        public string BusinessSector { get; set; }

        public DateTime? LaunchDate { get; set; }

        public DateTime? InstallationDate { get; set; }

        public string TrainingHours { get; set; }

        public CustomerTrainingMode TrainingMode { get; set; }

        public string TrainingPurpose { get; set; }

        public string Comment { get; set; }

        public bool CallCenterEnabled { get; set; }

        public string CallCenterPhone { get; set; }

        public string NotificationColor { get; set; }

        public string DataProtectionEmail { get; set; }

        public string DataProtectionUrl { get; set; }

        public string HelpCenterSubscriberUrl { get; set; }

        public string AndroidAppDownloadUrl { get; set; }

        public string IOSAppDownloadUrl { get; set; }

        public CurrencyType CurrencyType { get; set; }

        /// <summary>
        /// Decimal, so base-ten rates stay exact; nothing here fixes whether it is a fraction or a
        /// percentage.
        /// </summary>
        public decimal TaxRate { get; set; }

        /// <summary>
        /// Optional keys: ProviderId and SsoDefinitionId stay null when not set.
        /// </summary>
        public short? ProviderId { get; set; }

        public string CardTagPrefix { get; set; }

        public Guid? SsoDefinitionId { get; set; }

        public bool Carpooling { get; set; }

        public bool CarpoolingBookings { get; set; }

        public bool DisplayVehiclesMap { get; set; }

        public bool TripDriver { get; set; }
    }

    /// <summary>
    /// Values combine by bitwise OR, so EFleet | EColibri is 3; a new entity holds 0, which matches
    /// no named member.
    /// </summary>
    [Flags]
    public enum SolutionType : byte
    {
        EFleet = 1,
        EColibri = 2
    }
}
