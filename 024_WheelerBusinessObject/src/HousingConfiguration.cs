/*
 * Wraps a housing configuration entity in a bindable business object that carries four
 * identifier/calculation string pairs for kilometer, percentage of energy left, autonomy left and
 * charging state, plus lock and CAN bus settings. Each pair's setters recompute a matching
 * CanCompute flag whenever the stored value changes, and every such recompute also refreshes
 * VehicleIsPrototype. That flag is true only when none of the four pairs can be computed. The
 * vehicle model link is held as an object, while its id is kept in a private field that
 * CreateEntity writes back to the entity.
 */
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;
using System.ComponentModel.DataAnnotations;

namespace Wheeler.BusinessObject
{
    public class HousingConfiguration : BaseBusinessObject<HousingConfigurationEntity>
    {
        #region Constructor

        /// <summary>
        /// Installs the housing-specific validator; the entity constructor chains here, so every
        /// instance has it.
        /// </summary>
        public HousingConfiguration() : base()
        {
            ValidationService = new HousingConfigurationValidation();
        }

        /// <summary>
        /// Copies the persisted fields one by one, so each pair setter fires its refresh when the
        /// incoming value differs from the empty starting field. The vehicle model id comes from
        /// the vehicleModel argument, not from the entity.
        /// </summary>
        public HousingConfiguration(HousingConfigurationEntity housingConfigurationEntity, VehicleModel vehicleModel) : this()
        {
            Id = housingConfigurationEntity.Id;
            Name = housingConfigurationEntity.Name;
            KilometerIdentifier = housingConfigurationEntity.KilometerIdentifier;
            KilometerCalculation = housingConfigurationEntity.KilometerCalculation;
            PercentageEnergyLeftIdentifier = housingConfigurationEntity.PercentageEnergyLeftIdentifier;
            PercentageEnergyLeftCalculation = housingConfigurationEntity.PercentageEnergyLeftCalculation;
            AutonomyEnergyLeftIdentifier = housingConfigurationEntity.AutonomyEnergyLeftIdentifier;
            AutonomyEnergyLeftCalculation = housingConfigurationEntity.AutonomyEnergyLeftCalculation;
            EnergyIsChargingIdentifier = housingConfigurationEntity.EnergyIsChargingIdentifier;
            EnergyIsChargingCalculation = housingConfigurationEntity.EnergyIsChargingCalculation;
            ConfirmLock = housingConfigurationEntity.ConfirmLock;
            CanBusSpeed = housingConfigurationEntity.CanBusSpeed;
            CreatedDate = housingConfigurationEntity.CreatedDate;
            UpdatedDate = housingConfigurationEntity.UpdatedDate;
            // Going through the property also stores vehicleModel.Id in vehicleModelId, or 0 when
            // vehicleModel is null.
            VehicleModel = vehicleModel;

            // Needed when every pair stays null: no setter then reports a change, no refresh runs,
            // and VehicleIsPrototype would keep its default false instead of true.
            RefreshIsPrototype();
        }

        #endregion

        #region Properties

        public short Id { get; set; }

        private string name;

        [Display(Name = "Name_Display", ResourceType = typeof(HousingConfigurationResource))]
        [Required(ErrorMessageResourceName = "Name_Required", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "Name_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string Name
        {
            get { return name; }
            set { this.Set(ref name, value, nameof(Name)); }
        }

        private string kilometerIdentifier;

        [Display(Name = "KilometerIdentifier_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "KilometerIdentifier_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string KilometerIdentifier
        {
            get { return kilometerIdentifier; }
            // Recomputes CanComputeKilometer only when Set returns true, so assigning the same
            // value again triggers no refresh.
            set { if (this.Set(ref kilometerIdentifier, value, nameof(KilometerIdentifier))) RefreshCanComputeKilometer(); }
        }

        private string kilometerCalculation;

        [Display(Name = "KilometerCalculation_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "KilometerCalculation_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string KilometerCalculation
        {
            get { return kilometerCalculation; }
            set { if (this.Set(ref kilometerCalculation, value, nameof(KilometerCalculation))) RefreshCanComputeKilometer(); }
        }

        /// <summary>
        /// Plain auto-property with no change notification; RefreshCanComputeKilometer is what
        /// keeps it in step with the kilometer pair.
        /// </summary>
        [Display(Name = "CanComputeKilometer_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool CanComputeKilometer { get; set; }

        private string percentageEnergyLeftIdentifier;

        [Display(Name = "PercentageEnergyLeftIdentifier_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "PercentageEnergyLeftIdentifier_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string PercentageEnergyLeftIdentifier
        {
            get { return percentageEnergyLeftIdentifier; }
            set { if (this.Set(ref percentageEnergyLeftIdentifier, value, nameof(PercentageEnergyLeftIdentifier))) RefreshCanComputePercentageEnergyLeft(); }
        }

        private string percentageEnergyLeftCalculation;

        [Display(Name = "PercentageEnergyLeftCalculation_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "PercentageEnergyLeftCalculation_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string PercentageEnergyLeftCalculation
        {
            get { return percentageEnergyLeftCalculation; }
            set { if (this.Set(ref percentageEnergyLeftCalculation, value, nameof(PercentageEnergyLeftCalculation))) RefreshCanComputePercentageEnergyLeft(); }
        }

        /// <summary>
        /// Written by RefreshCanComputePercentageEnergyLeft from the percentage identifier and
        /// calculation.
        /// </summary>
        [Display(Name = "CanComputePercentageEnergyLeft_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool CanComputePercentageEnergyLeft { get; set; }

        private string autonomyEnergyLeftIdentifier;

        [Display(Name = "AutonomyEnergyLeftIdentifier_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "AutonomyEnergyLeftIdentifier_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string AutonomyEnergyLeftIdentifier
        {
            get { return autonomyEnergyLeftIdentifier; }
            set { if (this.Set(ref autonomyEnergyLeftIdentifier, value, nameof(AutonomyEnergyLeftIdentifier))) RefreshCanComputeAutonomyEnergyLeft(); }
        }

        private string autonomyEnergyLeftCalculation;

        [Display(Name = "AutonomyEnergyLeftCalculation_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "AutonomyEnergyLeftCalculation_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string AutonomyEnergyLeftCalculation
        {
            get { return autonomyEnergyLeftCalculation; }
            set { if (this.Set(ref autonomyEnergyLeftCalculation, value, nameof(AutonomyEnergyLeftCalculation))) RefreshCanComputeAutonomyEnergyLeft(); }
        }


        /// <summary>
        /// Written by RefreshCanComputeAutonomyEnergyLeft from the autonomy identifier and
        /// calculation.
        /// </summary>
        [Display(Name = "CanComputeAutonomyEnergyLeft_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool CanComputeAutonomyEnergyLeft { get; set; }

        private string energyIsChargingIdentifier;

        [Display(Name = "EnergyIsChargingIdentifier_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "EnergyIsChargingIdentifier_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string EnergyIsChargingIdentifier
        {
            get { return energyIsChargingIdentifier; }
            set { if (this.Set(ref energyIsChargingIdentifier, value, nameof(EnergyIsChargingIdentifier))) RefreshCanComputeEnergyIsCharging(); }
        }

        private string energyIsChargingCalculation;

        [Display(Name = "EnergyIsChargingCalculation_Display", ResourceType = typeof(HousingConfigurationResource))]
        [StringLength(100, ErrorMessageResourceName = "EnergyIsChargingCalculation_Length", ErrorMessageResourceType = typeof(HousingConfigurationResource))]
        public string EnergyIsChargingCalculation
        {
            get { return energyIsChargingCalculation; }
            set { if (this.Set(ref energyIsChargingCalculation, value, nameof(EnergyIsChargingCalculation))) RefreshCanComputeEnergyIsCharging(); }
        }

        /// <summary>
        /// Written by RefreshCanComputeEnergyIsCharging from the charging identifier and
        /// calculation.
        /// </summary>
        [Display(Name = "CanComputeEnergyIsCharging_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool CanComputeEnergyIsCharging { get; set; }

        private bool confirmLock;

        [Display(Name = "ConfirmLock_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool ConfirmLock
        {
            get { return confirmLock; }
            set { this.Set(ref confirmLock, value, nameof(ConfirmLock)); }
        }

        private short canBusSpeed;

        [Display(Name = "CanBusSpeed_Display", ResourceType = typeof(HousingConfigurationResource))]
        public short CanBusSpeed
        {
            get { return canBusSpeed; }
            set { this.Set(ref canBusSpeed, value, nameof(CanBusSpeed)); }
        }

        /// <summary>
        /// Foreign key kept beside the navigation object; only the VehicleModel setter updates it,
        /// and CreateEntity reads it.
        /// </summary>
        private int vehicleModelId;

        private VehicleModel vehicleModel;

        public VehicleModel VehicleModel
        {
            get { return vehicleModel; }
            // When the model actually changes, its Id is copied into vehicleModelId, and clearing
            // the model resets the id to 0.
            set { if (this.Set(ref vehicleModel, value, nameof(VehicleModel))) vehicleModelId = (value != null ? value.Id : 0); }
        }

        /// <summary>
        /// Derived flag set by RefreshIsPrototype; a direct assignment lasts only until the next
        /// pair change recomputes it.
        /// </summary>
        [Display(Name = "VehicleIsPrototype_Display", ResourceType = typeof(HousingConfigurationResource))]
        public bool VehicleIsPrototype { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a new entity from the current values, sending the vehicle model as
        /// vehicleModelId. The CanCompute flags and VehicleIsPrototype are derived, so they are not
        /// persisted.
        /// </summary>
        public override HousingConfigurationEntity CreateEntity()
        {
            return new HousingConfigurationEntity
            {
                Id = Id,
                Name = Name,
                KilometerIdentifier = KilometerIdentifier,
                KilometerCalculation = KilometerCalculation,
                PercentageEnergyLeftIdentifier = PercentageEnergyLeftIdentifier,
                PercentageEnergyLeftCalculation = PercentageEnergyLeftCalculation,
                AutonomyEnergyLeftIdentifier = AutonomyEnergyLeftIdentifier,
                AutonomyEnergyLeftCalculation = AutonomyEnergyLeftCalculation,
                EnergyIsChargingIdentifier = EnergyIsChargingIdentifier,
                EnergyIsChargingCalculation = EnergyIsChargingCalculation,
                ConfirmLock = ConfirmLock,
                CanBusSpeed=CanBusSpeed,
                VehicleModelId = vehicleModelId,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        /// <summary>
        /// Every refresh method follows one pattern: recompute its own flag first, then
        /// VehicleIsPrototype, which reads that flag.
        /// </summary>
        private void RefreshCanComputePercentageEnergyLeft()
        {
            CanComputePercentageEnergyLeft = IsCalculPossible(PercentageEnergyLeftIdentifier, PercentageEnergyLeftCalculation);
            RefreshIsPrototype();
        }

        private void RefreshCanComputeAutonomyEnergyLeft()
        {
            CanComputeAutonomyEnergyLeft = IsCalculPossible(AutonomyEnergyLeftIdentifier, AutonomyEnergyLeftCalculation);
            RefreshIsPrototype();
        }

        /// <summary>
        /// With KilometerIdentifier "A" and KilometerCalculation null, the flag is false; once the
        /// calculation becomes "x", it turns true and VehicleIsPrototype turns false.
        /// </summary>
        private void RefreshCanComputeKilometer()
        {
            CanComputeKilometer = IsCalculPossible(KilometerIdentifier, KilometerCalculation);
            RefreshIsPrototype();
        }

        private void RefreshCanComputeEnergyIsCharging()
        {
            CanComputeEnergyIsCharging = IsCalculPossible(EnergyIsChargingIdentifier, EnergyIsChargingCalculation);
            RefreshIsPrototype();
        }
        
        /// <summary>
        /// True only when all four flags are false. If just the charging pair is filled,
        /// CanComputeEnergyIsCharging is true and the result is false.
        /// </summary>
        private void RefreshIsPrototype()
        {
            VehicleIsPrototype = !CanComputeKilometer && !CanComputePercentageEnergyLeft && !CanComputeAutonomyEnergyLeft && !CanComputeEnergyIsCharging;
        }

        /// <summary>
        /// Both strings must be non-null and non-empty. Whitespace counts as content, so (" ", "x")
        /// yields true, while ("A", "") yields false.
        /// </summary>
        private bool IsCalculPossible(string identifier, string calculation)
        {
            return !string.IsNullOrEmpty(calculation) && !string.IsNullOrEmpty(identifier);
        }

        #endregion


    }
}
