/*
 * Wraps a HousingEntity record as an editable business object. The entity constructor copies each
 * stored column into properties, and most of those properties assign through Set. CreateEntity
 * does the reverse: it builds a fresh HousingEntity from the current property values so they can
 * be written back. Validation comes from two places: HousingValidation, installed by the
 * parameterless constructor that the entity constructor chains to, and DataAnnotations attributes
 * that require Number and cap string lengths. The related HousingGroup is held as an object, and
 * its Id is mirrored into a private field so CreateEntity can emit HousingGroupId without reading
 * the group. Any non-null coordinate is rounded to four decimal places when assigned.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.DateFormat;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System;
using System.ComponentModel.DataAnnotations;
using Wheeler.BusinessObject;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// Derives from BaseBusinessObject closed over HousingEntity, which fixes the return type of
    /// the CreateEntity override further down.
    /// </summary>
    public class Housing : BaseBusinessObject<HousingEntity>
    {
        #region Fields

        /// <summary>
        /// Backing fields for the properties that assign through Set. LastCommunicationDate,
        /// CreatedDate, Id and the four Bluetooth values are auto-properties, so they have no field
        /// here.
        /// </summary>
        private String number;
        private String phone;
        private String version;
        private Boolean isInstalled;
        private Boolean textModeOnly;
        /// <summary>
        /// Holds at most four decimal places whenever a non-null value arrives through the Latitude
        /// setter; longitude below is handled the same way.
        /// </summary>
        private Decimal? latitude;
        private Decimal? longitude;
        private DateTime? locationDate;
        private Int32? wheelerRegistrationId;
        /// <summary>
        /// Non-nullable, unlike most numeric fields here, so it reads 0 rather than null until a
        /// value is assigned.
        /// </summary>
        private Int16 pantheonCustomerId;
        private Int32? vehicleKilometer;
        private Int16? vehicleBatteryVoltage;
        private Boolean? vehicleEngineState;
        private Boolean? vehicleIsMalfunctionIndicatorLamp;
        private Boolean? vehicleImmobilizerEnable;
        private Boolean? vehicleIsDoorLocked;
        private Int16? energyPercentageLeft;
        private Int16? energyAutonomyLeft;
        private Boolean? energyIsCharging;
        private DateTime? configurationDate;
        /// <summary>
        /// Defaults to the enum's zero value until the entity constructor or a caller assigns a
        /// state.
        /// </summary>
        private HousingConfigurationStateEntityEnum configurationState;
        private String configuration;
        /// <summary>
        /// Mirror of HousingGroup.Id, written only by the HousingGroup setter and read by
        /// CreateEntity as HousingGroupId. It stays 0 while no group has been assigned.
        /// </summary>
        private Int16 housingGroupId;
        private HousingGroup housingGroup;
        #endregion

        #region Constructors

        public Housing() : base()
        {
            // The entity constructor chains here through this(), so a Housing built either way
            // gets a HousingValidation instance as its ValidationService.
            ValidationService = new HousingValidation();
        }

        public Housing(HousingEntity housingEntity, HousingGroup housingGroup) : this()
        {
            // Copies the entity column by column. Latitude and Longitude pass through their
            // rounding setters, so a stored 12.345678 is held as 12.3457 and CreateEntity later
            // writes 12.3457 back.
            Id = housingEntity.Id;
            Number = housingEntity.Number;
            Phone = housingEntity.Phone;
            CreatedDate = housingEntity.CreatedDate;
            Version = housingEntity.Version;
            IsInstalled = housingEntity.IsInstalled;
            TextModeOnly = housingEntity.TextModeOnly;
            LastCommunicationDate = housingEntity.LastCommunicationDate;
            LocationDate = housingEntity.LocationDate;
            Longitude = housingEntity.Longitude;
            Latitude = housingEntity.Latitude;
            WheelerRegistrationId = housingEntity.WheelerRegistrationId;
            PantheonCustomerId = housingEntity.PantheonCustomerId;
            VehicleKilometer = housingEntity.VehicleKilometer;
            VehicleBatteryVoltage = housingEntity.VehicleBatteryVoltage;
            VehicleEngineState = housingEntity.VehicleEngineState;
            VehicleIsMalfunctionIndicatorLamp = housingEntity.VehicleIsMalfunctionIndicatorLamp;
            VehicleImmobilizerEnable = housingEntity.VehicleImmobilizerEnable;
            VehicleIsDoorLocked = housingEntity.VehicleIsDoorLocked;
            EnergyPercentageLeft = housingEntity.EnergyPercentageLeft;
            EnergyAutonomyLeft = housingEntity.EnergyAutonomyLeft;
            EnergyIsCharging = housingEntity.EnergyIsCharging;
            BluetoothIdentifier = housingEntity.BluetoothIdentifier;
            BluetoothIdentifierDate = housingEntity.BluetoothIdentifierDate;
            BluetoothIdentifierNext = housingEntity.BluetoothIdentifierNext;
            BluetoothIdentifierNextDate = housingEntity.BluetoothIdentifierNextDate;
            ConfigurationDate = housingEntity.ConfigurationDate;
            Configuration = housingEntity.Configuration;
            ConfigurationState = housingEntity.ConfigurationState;
            // The group id comes from the housingGroup argument, never from the entity. If null is
            // passed, housingGroupId stays 0 on this new object, and CreateEntity then emits
            // HousingGroupId 0.
            HousingGroup = housingGroup;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Plain auto-property with no Set call; it is copied to and from the entity's Id
        /// unchanged.
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Max: 100
        /// </summary>
        [Display(Name = "Number_Display", ResourceType = typeof(HousingResource))]
        [Required(ErrorMessageResourceName = "Number_Required", ErrorMessageResourceType = typeof(HousingResource))]
        [StringLength(100, ErrorMessageResourceName = "Number_Length", ErrorMessageResourceType = typeof(HousingResource))]
        public String Number
        {
            get
            {
                return number;
            }
            set
            {
                // The setter does no null or length check of its own. The Required and
                // 100-character limits exist only as attributes, and they apply when those
                // annotations are evaluated.
                this.Set(ref number, value, nameof(Number));
            }
        }

        /// <summary>
        /// Auto-property, so assignments bypass Set; the value round-trips through the entity
        /// unchanged.
        /// </summary>
        [Display(Name = "CreatedDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Capped at 20 characters but not required, and a StringLength attribute treats null as
        /// valid, so a housing may have no phone.
        /// </summary>
        [Display(Name = "HousingPhone_Display", ResourceType = typeof(HousingResource))]
        [StringLength(20, ErrorMessageResourceName = "Phone_Length", ErrorMessageResourceType = typeof(HousingResource))]
        public String Phone
        {
            get
            {
                return phone;
            }
            set
            {
                this.Set(ref phone, value, nameof(Phone));
            }
        }

        /// <summary>
        /// Capped at 50 characters and not required.
        /// </summary>
        [Display(Name = "HousingVersion_Display", ResourceType = typeof(HousingResource))]
        [StringLength(50, ErrorMessageResourceName = "Version_Length", ErrorMessageResourceType = typeof(HousingResource))]
        public String Version
        {
            get
            {
                return version;
            }
            set
            {
                this.Set(ref version, value, nameof(Version));
            }
        }

        [Display(Name = "HousingTextMode_Display", ResourceType = typeof(HousingResource))]
        public Boolean TextModeOnly
        {
            get
            {
                return textModeOnly;
            }
            set
            {
                this.Set(ref textModeOnly, value, nameof(TextModeOnly));
            }
        }

        [Display(Name = "IsInstalled_Display", ResourceType = typeof(HousingResource))]
        public Boolean IsInstalled
        {
            get
            {
                return isInstalled;
            }
            set
            {
                this.Set(ref isInstalled, value, nameof(IsInstalled));
            }
        }

        public Decimal? Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                if (value != null)
                {
                    // Math.Round on a decimal with no mode argument rounds half to even. For
                    // example, 45.12345 becomes 45.1234 while 45.12355 becomes 45.1236. A null
                    // value skips rounding and is passed on as null.
                    value = Math.Round((decimal)value, 4);
                }
                this.Set(ref latitude, value, nameof(Latitude));
            }
        }

        public Decimal? Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                if (value != null)
                {
                    // Uses the same four-place, half-to-even rounding as Latitude, so the two
                    // coordinates always share one precision.
                    value = Math.Round((decimal)value, 4);
                }
                this.Set(ref longitude, value, nameof(Longitude));
            }
        }

        [Display(Name = "LocationDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime? LocationDate
        {
            get
            {
                return locationDate;
            }
            set
            {
                this.Set(ref locationDate, value, nameof(LocationDate));
            }
        }

        /// <summary>
        /// Auto-property that bypasses Set; it is copied from and to the entity as is.
        /// </summary>
        [Display(Name = "LastCommunication_Display", ResourceType = typeof(HousingResource))]
        public DateTime? LastCommunicationDate { get; set; }

        [Display(Name = "HousingVehicle", ResourceType = typeof(HousingResource))]
        public Int32? WheelerRegistrationId
        {
            get
            {
                return wheelerRegistrationId;
            }
            set
            {
                this.Set(ref wheelerRegistrationId, value, nameof(WheelerRegistrationId));
            }
        }

        [Display(Name = "PantheonCustomer_Display", ResourceType = typeof(HousingResource))]
        public Int16 PantheonCustomerId
        {
            get
            {
                return pantheonCustomerId;
            }
            set
            {
                this.Set(ref pantheonCustomerId, value, nameof(PantheonCustomerId));
            }
        }

        [Display(Name = "VehicleKilometer_Display", ResourceType = typeof(HousingResource))]
        public Int32? VehicleKilometer
        {
            get
            {
                return vehicleKilometer;
            }
            set
            {
                this.Set(ref vehicleKilometer, value, nameof(VehicleKilometer));
            }
        }

        [Display(Name = "VehicleBatteryVoltageDisplay", ResourceType = typeof(HousingResource))]
        public Int16? VehicleBatteryVoltage
        {
            get
            {
                return vehicleBatteryVoltage;
            }
            set
            {
                this.Set(ref vehicleBatteryVoltage, value, nameof(VehicleBatteryVoltage));
            }
        }
        /// <summary>
        /// The blank line after this attribute does not detach it; it still applies to
        /// VehicleEngineState.
        /// </summary>
        [Display(Name = "VehicleEngineState_Display", ResourceType = typeof(HousingResource))]

        public Boolean? VehicleEngineState
        {
            get
            {
                return vehicleEngineState;
            }
            set
            {
                this.Set(ref vehicleEngineState, value, nameof(VehicleEngineState));
            }
        }

        [Display(Name = "VehicleIsMalfunctionIndicatorLamp_Display", ResourceType = typeof(HousingResource))]

        public Boolean? VehicleIsMalfunctionIndicatorLamp
        {
            get
            {
                return vehicleIsMalfunctionIndicatorLamp;
            }
            set
            {
                this.Set(ref vehicleIsMalfunctionIndicatorLamp, value, nameof(VehicleIsMalfunctionIndicatorLamp));
            }
        }

        [Display(Name = "VehicleImmobilizerEnable_Display", ResourceType = typeof(HousingResource))]
        public Boolean? VehicleImmobilizerEnable
        {
            get
            {
                return vehicleImmobilizerEnable;
            }
            set
            {
                this.Set(ref vehicleImmobilizerEnable, value, nameof(VehicleImmobilizerEnable));
            }
        }

        [Display(Name = "VehicleIsDoorsLocked_Display", ResourceType = typeof(HousingResource))]
        public Boolean? VehicleIsDoorLocked
        {
            get
            {
                return vehicleIsDoorLocked;
            }
            set
            {
                this.Set(ref vehicleIsDoorLocked, value, nameof(VehicleIsDoorLocked));
            }
        }

        [Display(Name = "EnergyPercentageLeft_Display", ResourceType = typeof(HousingResource))]
        public Int16? EnergyPercentageLeft
        {
            get
            {
                return energyPercentageLeft;
            }
            set
            {
                this.Set(ref energyPercentageLeft, value, nameof(EnergyPercentageLeft));
            }
        }

        [Display(Name = "EnergyAutonomyLeft_Display", ResourceType = typeof(HousingResource))]
        public Int16? EnergyAutonomyLeft
        {
            get
            {
                return energyAutonomyLeft;
            }
            set
            {
                this.Set(ref energyAutonomyLeft, value, nameof(EnergyAutonomyLeft));
            }
        }

        [Display(Name = "EnergyIsCharging_Display", ResourceType = typeof(HousingResource))]
        public Boolean? EnergyIsCharging
        {
            get
            {
                return energyIsCharging;
            }
            set
            {
                this.Set(ref energyIsCharging, value, nameof(EnergyIsCharging));
            }
        }

        /// <summary>
        /// BluetoothIdentifier and the three properties after it are auto-properties with no Set
        /// call or length attribute; the constructor and CreateEntity copy all four straight
        /// across.
        /// </summary>
        [Display(Name = "BluetoothIdentifier_Display", ResourceType = typeof(HousingResource))]
        public String BluetoothIdentifier { get; set; }

        [Display(Name = "BluetoothIdentifierDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime? BluetoothIdentifierDate { get; set; }

        [Display(Name = "BluetoothIdentierNext_Display", ResourceType = typeof(HousingResource))]
        public String BluetoothIdentifierNext { get; set; }

        [Display(Name = "BluetoothIdentifierNextDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime? BluetoothIdentifierNextDate { get; set; }

        [Display(Name = "ConfigurationDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime? ConfigurationDate
        {
            get
            {
                return configurationDate;
            }
            set
            {
                this.Set(ref configurationDate, value, nameof(ConfigurationDate));
            }
        }

        [Display(Name = "ConfigurationState_Display", ResourceType = typeof(HousingResource))]
        public HousingConfigurationStateEntityEnum ConfigurationState
        {
            get
            {
                return configurationState;
            }
            set
            {
                this.Set(ref configurationState, value, nameof(ConfigurationState));
            }
        }

        public String ConfigurationStateDisplay
        {
            get
            {
                // Enum ToString gives the member's name, or the plain number when the stored value
                // matches no named member.
                return ConfigurationState.ToString();
            }
        }

        [Display(Name = "Configuration_Display", ResourceType = typeof(HousingResource))]
        public String Configuration
        {
            get
            {
                return configuration;
            }
            set
            {
                this.Set(ref configuration, value, nameof(Configuration));
            }
        }

        [Display(Name = "HousingGroup_Display", ResourceType = typeof(HousingGroupResource))]
        public HousingGroup HousingGroup
        {
            get
            {
                return housingGroup;
            }
            set
            {
                // Set returns a Boolean, and housingGroupId is refreshed only when it returns
                // true. A null group maps to 0; otherwise the group's Id is copied at this moment,
                // so a later change to that group's Id is not seen until a group is assigned
                // again.
                if (this.Set(ref housingGroup, value, nameof(HousingGroup)))
                {
                    housingGroupId = value == null ? (short)0 : value.Id;
                }
            }
        }
        #endregion

        #region Methods

        public override HousingEntity CreateEntity()
        {
            // Builds a new entity on each call from the current property values. The group goes in
            // only as the mirrored housingGroupId, so the HousingGroup object itself is not part
            // of the result.
            return new HousingEntity
            {
                Id = Id,
                Number = Number,
                LastCommunicationDate = LastCommunicationDate,
                Phone = Phone,
                Version = Version,
                IsInstalled = IsInstalled,
                TextModeOnly = TextModeOnly,
                Latitude = Latitude,
                Longitude = Longitude,
                LocationDate = LocationDate,
                WheelerRegistrationId = WheelerRegistrationId,
                PantheonCustomerId = PantheonCustomerId,
                VehicleBatteryVoltage = VehicleBatteryVoltage,
                VehicleKilometer = VehicleKilometer,
                VehicleEngineState = VehicleEngineState,
                VehicleIsMalfunctionIndicatorLamp = VehicleIsMalfunctionIndicatorLamp,
                VehicleImmobilizerEnable = VehicleImmobilizerEnable,
                VehicleIsDoorLocked = VehicleIsDoorLocked,
                EnergyPercentageLeft = EnergyPercentageLeft,
                EnergyAutonomyLeft = EnergyAutonomyLeft,
                EnergyIsCharging = EnergyIsCharging,
                BluetoothIdentifier = BluetoothIdentifier,
                BluetoothIdentifierDate = BluetoothIdentifierDate,
                BluetoothIdentifierNext = BluetoothIdentifierNext,
                BluetoothIdentifierNextDate = BluetoothIdentifierNextDate,
                CreatedDate = CreatedDate,
                ConfigurationDate = ConfigurationDate,
                ConfigurationState = ConfigurationState,
                Configuration = Configuration,
                HousingGroupId = housingGroupId,
            };
        }

        public override String ToString()
        {
            // With a group attached, the result looks like Number=A1|HousingGroup=North; without
            // one, just Number=A1. A null Number concatenates as empty, giving Number= with
            // nothing after it.
            if (HousingGroup != null)
            {
                return "Number=" + Number + "|HousingGroup=" + HousingGroup.Name;
            }
            return "Number=" + Number;
        }
        #endregion

    }
}
