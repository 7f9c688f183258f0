/*
 * Holds one customer's settings as an editable object that stands between the stored
 * CustomerEntity and validation. An instance is either built empty or filled from an entity by the
 * second constructor. CreateEntity later turns the current values back into a new entity, and both
 * directions map the same set of scalar properties. Almost every property keeps its value in a
 * private field and writes it through the base class's Set helper. Most also carry DataAnnotations
 * attributes whose messages and labels come from CustomerResource keys. ToString exposes only the
 * name, and the child lists are plain properties that neither conversion reads or fills.
 */
using Entities = Pantheon.Entities;
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Currency;

namespace Pantheon.BusinessObject
{
    /// <summary>
    /// Customer binds the generic base to CustomerEntity, which fixes the return type of
    /// CreateEntity and the parameter type of the base constructor called below.
    /// </summary>
    public class Customer : BaseBusinessObject<Entities.CustomerEntity>
    {
        /// <summary>
        /// Leaves every property at its type default. Strings and byte arrays are null, flags are
        /// false, numbers are zero and nullable values have no value. Under standard
        /// DataAnnotations checks, Name, DefaultLanguage and HelpCenterSubscriberUrl therefore fail
        /// their Required rules until the caller assigns them.
        /// </summary>
        public Customer() : base()
        {
            // Each instance gets its own CustomerValidation object, and both constructors do this.
            // A third constructor would need the same line or ValidationService would keep
            // whatever the base constructor left.
            this.ValidationService = new Pantheon.BusinessObject.Validation.CustomerValidation();
        }

        /// <summary>
        /// Passes the entity to the base constructor first, then copies the entity's scalar fields
        /// into this object. A null entity fails at the first property read here if the base has
        /// not already thrown. The child lists stay null because nothing here fills them.
        /// </summary>
        public Customer(Pantheon.Entities.CustomerEntity entity): base(entity)
        {
            // The copy order below does not affect the values stored, since each assignment
            // targets a separate property. Any property added to this class must also be added
            // here and in CreateEntity, or it will not survive a load and save round trip.
            this.ValidationService = new Pantheon.BusinessObject.Validation.CustomerValidation();
            // Id is a plain auto-property, so this assignment stores the value directly instead of
            // going through Set like the lines after it.
            this.Id = entity.Id;
            this.Name = entity.Name;
            this.HostType = entity.HostType;
            this.BusinessToConsumer = entity.BusinessToConsumer;
            this.DataProtectionEmail = entity.DataProtectionEmail;
            this.DataProtectionUrl = entity.DataProtectionUrl;
            this.HelpCenterSubscriberUrl = entity.HelpCenterSubscriberUrl;
            this.AndroidAppDownloadUrl = entity.AndroidAppDownloadUrl;
            this.IOSAppDownloadUrl = entity.IOSAppDownloadUrl;
            this.DefaultLanguage = entity.DefaultLanguage;
            this.Logo = entity.Logo;
            this.LogoExtension = entity.LogoExtension;
            this.BackOfficeLogo = entity.BackOfficeLogo;
            this.BackOfficeLogoExtension = entity.BackOfficeLogoExtension;
            this.Address = entity.Address;
            this.BusinessSector = entity.BusinessSector;
            this.CallCenterEnabled = entity.CallCenterEnabled;
            this.CallCenterPhone = entity.CallCenterPhone;
            this.Comment = entity.Comment;
            this.GeofencingEnabled = entity.GeofencingEnabled;
            this.InstallationDate = entity.InstallationDate;
            this.LaunchDate = entity.LaunchDate;
            this.NotificationColor = entity.NotificationColor;
            this.TrainingHours = entity.TrainingHours;
            this.TrainingMode = entity.TrainingMode;
            this.TrainingPurpose = entity.TrainingPurpose;
            this.CreationStartToleranceDelay = entity.CreationStartToleranceDelay;
            this.DayRateEndHour = entity.DayRateEndHour;
            this.DayRateStartHour = entity.DayRateStartHour;
            this.AllowBookingForAllOrganization = entity.AllowBookingForAllOrganization;
            this.BluetoothEnabled = entity.BluetoothEnabled;
            this.DelayBetweenBookings = entity.DelayBetweenBookings;
            this.OnDemandBookingDuration = entity.OnDemandBookingDuration;
            this.EndTimeout = entity.EndTimeout;
            this.PercentageEnergyLeftAlert = entity.PercentageEnergyLeftAlert;
            this.Signal = entity.Signal;
            this.StartTimeout = entity.StartTimeout;
            this.CarSharingOldVersion = entity.CarSharingOldVersion;
            this.BlockBookingEndForVehicleNotInCharge = entity.BlockBookingEndForVehicleNotInCharge;
            this.BadgeRequired = entity.BadgeRequired;
            this.CurrencyType = entity.CurrencyType;
            this.ProviderId = entity.ProviderId;
            this.CardTagPrefix = entity.CardTagPrefix;
            this.BookingStartReminderDelay = entity.BookingStartReminderDelay;
            this.TaxRate = entity.TaxRate;
            this.SolutionType = entity.SolutionType;
            this.SsoDefinitionId = entity.SsoDefinitionId;
            this.Active = entity.Active;
            this.Carpooling = entity.Carpooling;
            this.CarpoolingBookings = entity.CarpoolingBookings;
            this.DisplayVehiclesMap = entity.DisplayVehiclesMap;
            this.TripDriver = entity.TripDriver;
        }

        /// <summary>
        /// Key of the customer, held as a short, so it ranges from -32768 to 32767. Unlike the
        /// other settable properties it has no backing field and no Set call.
        /// </summary>
        public short Id { get; set; }

        /// <summary>
        /// Name is both Required and limited to 50 characters. A null, empty or whitespace-only
        /// value fails Required under default DataAnnotations rules, and a 51-character value fails
        /// StringLength.
        /// </summary>
        private string name;
        [Required(ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "Name_Required")]
        [StringLength(50, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "Name_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Name_Display")]
        public string Name
        {
            get => this.name;
            // Every setter in this class follows this form. The private field is passed by
            // reference so the base class's Set helper can write the new value into it.
            set => this.Set(ref this.name, value);
        }

        private Entities.CustomerHostType hostType;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "HostType_Display")]
        public Entities.CustomerHostType HostType
        {
            get => this.hostType;
            set => this.Set(ref this.hostType, value);
        }

        /// <summary>
        /// Plain flag with no validation attribute, and false on a new instance.
        /// </summary>
        private bool active;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Active_Display")]
        public bool Active
        {
            get => this.active;
            set => this.Set(ref this.active, value);
        }

        private bool carSharingOldVersion;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CarSharingOldVersion_Display")]
        public bool CarSharingOldVersion
        {
            get => this.carSharingOldVersion;
            set => this.Set(ref this.carSharingOldVersion, value);
        }

        private bool businessToConsumer;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BusinessToConsumer_Display")]
        public bool BusinessToConsumer
        {
            get => this.businessToConsumer;
            set => this.Set(ref this.businessToConsumer, value);
        }

        /// <summary>
        /// DefaultLanguage carries only Required and no length limit, so any non-empty string of
        /// any length passes the annotations here.
        /// </summary>
        private string defaultLanguage;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DefaultLanguage_Display")]
        [Required(ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "DefaultLanguage_Required")]
        public string DefaultLanguage
        {
            get => this.defaultLanguage;
            set => this.Set(ref this.defaultLanguage, value);
        }

        /// <summary>
        /// The logo is held as raw bytes. Its format is tracked separately by LogoExtension rather
        /// than inferred from the data.
        /// </summary>
        private byte[] logo;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Logo_Display")]
        public byte[] Logo
        {
            get => this.logo;
            set => this.Set(ref this.logo, value);
        }

        /// <summary>
        /// Nullable enum with no Display attribute, so "no value" stays distinct from the enum's
        /// default member and no resource label is attached.
        /// </summary>
        private Entities.CustomerLogoExtension? logoExtension;
        public Entities.CustomerLogoExtension? LogoExtension
        {
            get => this.logoExtension;
            set => this.Set(ref this.logoExtension, value);
        }

        private byte[] backOfficeLogo;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BackOfficeLogo_Display")]
        public byte[] BackOfficeLogo
        {
            get => this.backOfficeLogo;
            set => this.Set(ref this.backOfficeLogo, value);
        }

        /// <summary>
        /// Same nullable pattern as LogoExtension, paired with BackOfficeLogo rather than Logo.
        /// </summary>
        private Entities.CustomerLogoExtension? backOfficeLogoExtension;
        public Entities.CustomerLogoExtension? BackOfficeLogoExtension
        {
            get => this.backOfficeLogoExtension;
            set => this.Set(ref this.backOfficeLogoExtension, value);
        }

        /// <summary>
        /// Limited to 250 characters but not Required. StringLength treats null as valid, so an
        /// unset address passes.
        /// </summary>
        private string address;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "Address_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Address_Display")]
        public string Address
        {
            get => this.address;
            set => this.Set(ref this.address, value);
        }

        private string businessSector;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "BusinessSector_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BusinessSector_Display")]
        public string BusinessSector
        {
            get => this.businessSector;
            set => this.Set(ref this.businessSector, value);
        }

        /// <summary>
        /// Nullable, so a customer without a launch date keeps null here instead of
        /// DateTime.MinValue, and CreateEntity passes that null on unchanged.
        /// </summary>
        private System.DateTime? launchDate;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "LaunchDate_Display")]
        public System.DateTime? LaunchDate
        {
            get => this.launchDate;
            set => this.Set(ref this.launchDate, value);
        }

        private System.DateTime? installationDate;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "InstallationDate_Display")]
        public System.DateTime? InstallationDate
        {
            get => this.installationDate;
            set => this.Set(ref this.installationDate, value);
        }

        private string trainingHours;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "TrainingHours_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "TrainingHours_Display")]
        public string TrainingHours
        {
            get => this.trainingHours;
            set => this.Set(ref this.trainingHours, value);
        }

        private Entities.CustomerTrainingMode trainingMode;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "TrainingMode_Display")]
        public Entities.CustomerTrainingMode TrainingMode
        {
            get => this.trainingMode;
            set => this.Set(ref this.trainingMode, value);
        }

        private string trainingPurpose;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "TrainingPurpose_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "TrainingPurpose_Display")]
        public string TrainingPurpose
        {
            get => this.trainingPurpose;
            set => this.Set(ref this.trainingPurpose, value);
        }

        /// <summary>
        /// Comment allows up to 500 characters, twice the 250 limit used by the other free-text
        /// fields in this class.
        /// </summary>
        private string comment;
        [StringLength(500, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "Comment_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Comment_Display")]
        public string Comment
        {
            get => this.comment;
            set => this.Set(ref this.comment, value);
        }

        private bool callCenterEnabled;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CallCenterEnabled_Display")]
        public bool CallCenterEnabled
        {
            get => this.callCenterEnabled;
            set => this.Set(ref this.callCenterEnabled, value);
        }

        /// <summary>
        /// Two rules apply to this field: it must look like a phone number, and it is limited to
        /// 100 characters. Both attributes accept null, so the field may stay empty even when
        /// CallCenterEnabled is true, since no annotation links the two properties.
        /// </summary>
        private string callCenterPhone;
        [Phone(ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "CallCenterPhone_Format")]
        [StringLength(100, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "CallCenterPhone_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CallCenterPhone_Display")]
        public string CallCenterPhone
        {
            get => this.callCenterPhone;
            set => this.Set(ref this.callCenterPhone, value);
        }

        /// <summary>
        /// Accepts at most 7 characters. An 8-character value fails StringLength, while null or an
        /// empty string passes because this property is not Required.
        /// </summary>
        private string notificationColor;
        [StringLength(7, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "NotificationColor_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "NotificationColor_Display")]
        public string NotificationColor
        {
            get => this.notificationColor;
            set => this.Set(ref this.notificationColor, value);
        }

        private string dataProtectionEmail;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "DataProtectionEmail_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DataProtectionEmail_Display")]
        public string DataProtectionEmail
        {
            get => this.dataProtectionEmail;
            set => this.Set(ref this.dataProtectionEmail, value);
        }

        private string dataProtectionUrl;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "DataProtectionUrl_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DataProtectionUrl_Display")]
        public string DataProtectionUrl
        {
            get => this.dataProtectionUrl;
            set => this.Set(ref this.dataProtectionUrl, value);
        }

        /// <summary>
        /// The resource keys here read HelpCenterUrlSubscriber while the property is named
        /// HelpCenterSubscriberUrl. Renaming either side must keep the keys matching the entries in
        /// CustomerResource.
        /// </summary>
        private string helpCenterSubscriberUrl;
        [Required(ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "HelpCenterUrlSubscriber_Required")]
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "HelpCenterUrlSubscriber_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "HelpCenterUrlSubscriber_Display")]
        public string HelpCenterSubscriberUrl
        {
            get => this.helpCenterSubscriberUrl;
            set => this.Set(ref this.helpCenterSubscriberUrl, value);
        }

        private string androidAppDownloadUrl;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "AndroidAppDownloadUrl_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "AndroidAppDownloadUrl_Display")]
        public string AndroidAppDownloadUrl
        {
            get => this.androidAppDownloadUrl;
            set => this.Set(ref this.androidAppDownloadUrl, value);
        }

        /// <summary>
        /// The backing field is spelled iosAppDownloadUrl while the property is IOSAppDownloadUrl.
        /// Both still refer to the same value through the Set call below.
        /// </summary>
        private string iosAppDownloadUrl;
        [StringLength(250, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "IOSAppDownloadUrl_Length")]
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "IOSAppDownloadUrl_Display")]
        public string IOSAppDownloadUrl
        {
            get => this.iosAppDownloadUrl;
            set => this.Set(ref this.iosAppDownloadUrl, value);
        }

        /// <summary>
        /// Stored as a short with only a Display attribute. No annotation here bounds it or
        /// requires it to be less than DayRateEndHour.
        /// </summary>
        private short dayRateStartHour;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DayRateStartHour_Display")]
        public short DayRateStartHour
        {
            get => this.dayRateStartHour;
            set => this.Set(ref this.dayRateStartHour, value);
        }

        private short dayRateEndHour;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DayRateEndHour_Display")]
        public short DayRateEndHour
        {
            get => this.dayRateEndHour;
            set => this.Set(ref this.dayRateEndHour, value);
        }

        private bool allowBookingForAllOrganization;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "AllowBookingForAllOrganization_Display")]
        public bool AllowBookingForAllOrganization
        {
            get => this.allowBookingForAllOrganization;
            set => this.Set(ref this.allowBookingForAllOrganization, value);
        }

        private bool badgeRequired;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BadgeRequired_Display")]
        public bool BadgeRequired
        {
            get => this.badgeRequired;
            set => this.Set(ref this.badgeRequired, value);
        }

        private bool bluetoothEnabled;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BluetoothEnabled_Display")]
        public bool BluetoothEnabled
        {
            get => this.bluetoothEnabled;
            set => this.Set(ref this.bluetoothEnabled, value);
        }

        private bool blockBookingEndForVehicleNotInCharge;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BlockBookingEndForVehicleNotInCharge_Display")]
        public bool BlockBookingEndForVehicleNotInCharge
        {
            get => this.blockBookingEndForVehicleNotInCharge;
            set => this.Set(ref this.blockBookingEndForVehicleNotInCharge, value);
        }

        private bool geofencingEnabled;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "GeofencingEnabled_Display")]
        public bool GeofencingEnabled
        {
            get => this.geofencingEnabled;
            set => this.Set(ref this.geofencingEnabled, value);
        }

        /// <summary>
        /// Nullable byte, so a value is either absent or a whole number from 0 to 255. An int above
        /// 255 must be cast explicitly before it can be assigned.
        /// </summary>
        private byte? signal;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Signal_Display")]
        public byte? Signal
        {
            get => this.signal;
            set => this.Set(ref this.signal, value);
        }

        /// <summary>
        /// StartTimeout and EndTimeout are nullable shorts, unlike the other delay and duration
        /// settings, which are non-nullable shorts that default to zero.
        /// </summary>
        private short? startTimeout;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "StartTimeout_Display")]
        public short? StartTimeout
        {
            get => this.startTimeout;
            set => this.Set(ref this.startTimeout, value);
        }

        private short? endTimeout;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "EndTimeout_Display")]
        public short? EndTimeout
        {
            get => this.endTimeout;
            set => this.Set(ref this.endTimeout, value);
        }

        /// <summary>
        /// Plain short with no range attribute. It defaults to 0 on a new instance and is copied
        /// as-is in both directions.
        /// </summary>
        private short creationStartToleranceDelay;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CreationStartToleranceDelay_Display")]
        public short CreationStartToleranceDelay
        {
            get => this.creationStartToleranceDelay;
            set => this.Set(ref this.creationStartToleranceDelay, value);
        }

        private short delayBetweenBookings;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DelayBetweenBookings_Display")]
        public short DelayBetweenBookings
        {
            get => this.delayBetweenBookings;
            set => this.Set(ref this.delayBetweenBookings, value);
        }

        private short onDemandBookingDuration;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "OnDemandBookingDuration_Display")]
        public short OnDemandBookingDuration
        {
            get => this.onDemandBookingDuration;
            set => this.Set(ref this.onDemandBookingDuration, value);
        }

        /// <summary>
        /// Nothing in this class holds this value between 0 and 100. Any short from -32768 to 32767
        /// is accepted by the setter.
        /// </summary>
        private short percentageEnergyLeftAlert;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "PercentageEnergyLeftAlert_Display")]
        public short PercentageEnergyLeftAlert
        {
            get => this.percentageEnergyLeftAlert;
            set => this.Set(ref this.percentageEnergyLeftAlert, value);
        }

        /// <summary>
        /// The type comes from the imported DaldeZo.Library.Currency namespace rather than from
        /// Pantheon.Entities. The entity's CurrencyType is assigned this same type in both
        /// directions.
        /// </summary>
        private DaldeZo.Library.Currency.CurrencyType currencyType;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CurrencyType_Display")]
        public DaldeZo.Library.Currency.CurrencyType CurrencyType
        {
            get => this.currencyType;
            set => this.Set(ref this.currencyType, value);
        }

        /// <summary>
        /// Nullable, so a customer may have no provider. Its value has no link to Id or to any
        /// other property in this class.
        /// </summary>
        private short? providerId;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "ProviderId_Display")]
        public short? ProviderId
        {
            get => this.providerId;
            set => this.Set(ref this.providerId, value);
        }

        /// <summary>
        /// CardTagPrefix is capped at 12 characters and may be null. For example, a 13-character
        /// prefix fails the StringLength check.
        /// </summary>
        private string cardTagPrefix;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CardTagPrefix_Display")]
        [StringLength(12, ErrorMessageResourceType = typeof(BusinessObject.Resources.CustomerResource), ErrorMessageResourceName = "CardTagPrefix_Length")]
        public string CardTagPrefix
        {
            get => this.cardTagPrefix;
            set => this.Set(ref this.cardTagPrefix, value);
        }

        private short bookingStartReminderDelay;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "BookingStartReminderDelay_Display")]
        public short BookingStartReminderDelay
        {
            get => this.bookingStartReminderDelay;
            set => this.Set(ref this.bookingStartReminderDelay, value);
        }

        /// <summary>
        /// Decimal keeps the rate exact in base 10, so a value such as 0.2 is stored without the
        /// binary rounding a double would add.
        /// </summary>
        private decimal taxRate;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "TaxRate_Display")]
        public decimal TaxRate
        {
            get => this.taxRate;
            set => this.Set(ref this.taxRate, value);
        }

        /// <summary>
        /// Read-only with no backing field. It returns the same literal string on every read and
        /// takes part in neither the entity constructor nor CreateEntity, so values loaded from the
        /// database never reach it.
        /// </summary>
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CallCenterManagerPhone_Display")]
        public string CallCenterManagerPhone
        {
            get => "01 02 03 04 05";
        }

        private Entities.SolutionType solutionType;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "SolutionType_Display")]
        public Entities.SolutionType SolutionType
        {
            get => this.solutionType;
            set => this.Set(ref this.solutionType, value);
        }

        /// <summary>
        /// Nullable Guid, so "no single sign-on definition" is null rather than Guid.Empty. It is
        /// copied as-is in both directions.
        /// </summary>
        private System.Guid? ssoDefinitionId;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "SsoDefinitionId_Display")]
        public System.Guid? SsoDefinitionId
        {
            get => this.ssoDefinitionId;
            set => this.Set(ref this.ssoDefinitionId, value);
        }

        // dependent objects
        public System.Collections.Generic.List<BusinessObject.CustomerFile> ListCustomerFile { get; set; }
        /// <summary>
        /// These list properties are null on every new instance, whichever constructor is used.
        /// Callers must create them before adding items, and CreateEntity ignores their contents.
        /// </summary>
        public System.Collections.Generic.List<BusinessObject.CustomerUrl> ListCustomerUrl { get; set; }
        public System.Collections.Generic.List<BusinessObject.CustomerVehicle> ListCustomerVehicle { get; set; }
        public System.Collections.Generic.List<BusinessObject.CustomerVehicleOption> ListCustomerVehicleOption { get; set; }
        public System.Collections.Generic.List<BusinessObject.CustomerWorkDay> ListCustomerWorkDay { get; set; }
        /// <summary>
        /// Unlike the other lists, this one holds entity-level CustomerFileType values rather than
        /// business objects.
        /// </summary>
        public System.Collections.Generic.List<Entities.CustomerFileType> ListCustomerFileToDelete { get; set; }

        /// <summary>
        /// Carpooling and CarpoolingBookings are independent flags. Nothing in this class forces
        /// the second to false when the first is false.
        /// </summary>
        private bool carpooling;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "Carpooling_Display")]
        public bool Carpooling
        {
            get => this.carpooling;
            set => this.Set(ref this.carpooling, value);
        }

        private bool carpoolingBookings;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "CarpoolingBookings_Display")]
        public bool CarpoolingBookings
        {
            get => this.carpoolingBookings;
            set => this.Set(ref this.carpoolingBookings, value);
        }

        private bool displayVehiclesMap;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "DisplayVehiclesMap_Display")]
        public bool DisplayVehiclesMap
        {
            get => this.displayVehiclesMap;
            set => this.Set(ref this.displayVehiclesMap, value);
        }

        /// <summary>
        /// Last property added to both mapping lists. A new property belongs in the constructor
        /// copy and in CreateEntity as well as here.
        /// </summary>
        private bool tripDriver;
        [Display(ResourceType = typeof(BusinessObject.Resources.CustomerResource), Name = "TripDriver_Display")]
        public bool TripDriver
        {
            get => this.tripDriver;
            set => this.Set(ref this.tripDriver, value);
        }

        // method
        public override string ToString() => "Name=" + this.Name;
        /// <summary>
        /// Builds a new CustomerEntity on every call, setting each mapped scalar from this object's
        /// current value. CreatedDate and UpdatedDate are not declared in this class, so they come
        /// from the base type, and they are the only values here that the entity constructor does
        /// not copy back. Because the child lists are left out, saving them has to go through other
        /// code.
        /// </summary>
        public override Entities.CustomerEntity CreateEntity()
        {
            // An object initializer assigns every property in one expression. Any entity property
            // left out of the list keeps the value the CustomerEntity constructor gives it.
            return new Entities.CustomerEntity
            {
                Id = this.Id,
                Name = this.Name,
                HostType = this.HostType,
                Active = this.Active,
                BusinessToConsumer = this.BusinessToConsumer,
                CarSharingOldVersion = this.CarSharingOldVersion,
                DefaultLanguage = this.DefaultLanguage,
                Logo = this.Logo,
                LogoExtension = this.LogoExtension,
                BackOfficeLogo = this.BackOfficeLogo,
                BackOfficeLogoExtension = this.BackOfficeLogoExtension,
                Address = this.Address,
                BusinessSector = this.BusinessSector,
                CallCenterEnabled = this.CallCenterEnabled,
                CallCenterPhone = this.CallCenterPhone,
                Comment = this.Comment,
                InstallationDate = this.InstallationDate,
                LaunchDate = this.LaunchDate,
                NotificationColor = this.NotificationColor,
                TrainingHours = this.TrainingHours,
                TrainingMode = this.TrainingMode,
                TrainingPurpose = this.TrainingPurpose,
                DataProtectionEmail = this.DataProtectionEmail,
                DataProtectionUrl = this.DataProtectionUrl,
                HelpCenterSubscriberUrl = this.HelpCenterSubscriberUrl,
                AndroidAppDownloadUrl = this.AndroidAppDownloadUrl,
                IOSAppDownloadUrl = this.IOSAppDownloadUrl,
                CreationStartToleranceDelay = this.CreationStartToleranceDelay,
                DayRateEndHour = this.DayRateEndHour,
                DayRateStartHour = this.DayRateStartHour,
                AllowBookingForAllOrganization = this.AllowBookingForAllOrganization,
                BluetoothEnabled = this.BluetoothEnabled,
                DelayBetweenBookings = this.DelayBetweenBookings,
                OnDemandBookingDuration = this.OnDemandBookingDuration,
                EndTimeout = this.EndTimeout,
                GeofencingEnabled = this.GeofencingEnabled,
                PercentageEnergyLeftAlert = this.PercentageEnergyLeftAlert,
                Signal = this.Signal,
                StartTimeout = this.StartTimeout,
                BlockBookingEndForVehicleNotInCharge = this.BlockBookingEndForVehicleNotInCharge,
                BadgeRequired = this.BadgeRequired,
                CurrencyType = this.CurrencyType,
                ProviderId = this.ProviderId,
                CardTagPrefix = this.CardTagPrefix,
                CreatedDate = this.CreatedDate,
                UpdatedDate = this.UpdatedDate,
                BookingStartReminderDelay = this.BookingStartReminderDelay,
                TaxRate = this.TaxRate,
                SolutionType = this.SolutionType,
                SsoDefinitionId = this.SsoDefinitionId,
                Carpooling = this.Carpooling,
                CarpoolingBookings = this.CarpoolingBookings,
                DisplayVehiclesMap = this.DisplayVehiclesMap,
                TripDriver = this.TripDriver
            };
        }
    }
}
