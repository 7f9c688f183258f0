namespace Wheeler.BusinessObject.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class HousingConfigurationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal HousingConfigurationResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Wheeler.BusinessObject.Resources.HousingConfigurationResource", typeof(HousingConfigurationResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autonomy energy left calculation.
        /// </summary>
        public static string AutonomyEnergyLeftCalculation_Display {
            get {
                return ResourceManager.GetString("AutonomyEnergyLeftCalculation_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autonomy energy left calculation is too long..
        /// </summary>
        public static string AutonomyEnergyLeftCalculation_Length {
            get {
                return ResourceManager.GetString("AutonomyEnergyLeftCalculation_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autonomy energy left identifier.
        /// </summary>
        public static string AutonomyEnergyLeftIdentifier_Display {
            get {
                return ResourceManager.GetString("AutonomyEnergyLeftIdentifier_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autonomy energy left identifier is too long..
        /// </summary>
        public static string AutonomyEnergyLeftIdentifier_Length {
            get {
                return ResourceManager.GetString("AutonomyEnergyLeftIdentifier_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAN bus speed.
        /// </summary>
        public static string CanBusSpeed_Display {
            get {
                return ResourceManager.GetString("CanBusSpeed_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can compute autonomy energy left.
        /// </summary>
        public static string CanComputeAutonomyEnergyLeft_Display {
            get {
                return ResourceManager.GetString("CanComputeAutonomyEnergyLeft_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can compute charging state.
        /// </summary>
        public static string CanComputeEnergyIsCharging_Display {
            get {
                return ResourceManager.GetString("CanComputeEnergyIsCharging_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can compute kilometer.
        /// </summary>
        public static string CanComputeKilometer_Display {
            get {
                return ResourceManager.GetString("CanComputeKilometer_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can compute percentage energy left.
        /// </summary>
        public static string CanComputePercentageEnergyLeft_Display {
            get {
                return ResourceManager.GetString("CanComputePercentageEnergyLeft_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm lock.
        /// </summary>
        public static string ConfirmLock_Display {
            get {
                return ResourceManager.GetString("ConfirmLock_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charging state calculation.
        /// </summary>
        public static string EnergyIsChargingCalculation_Display {
            get {
                return ResourceManager.GetString("EnergyIsChargingCalculation_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charging state calculation is too long..
        /// </summary>
        public static string EnergyIsChargingCalculation_Length {
            get {
                return ResourceManager.GetString("EnergyIsChargingCalculation_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charging state identifier.
        /// </summary>
        public static string EnergyIsChargingIdentifier_Display {
            get {
                return ResourceManager.GetString("EnergyIsChargingIdentifier_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charging state identifier is too long..
        /// </summary>
        public static string EnergyIsChargingIdentifier_Length {
            get {
                return ResourceManager.GetString("EnergyIsChargingIdentifier_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilometer calculation.
        /// </summary>
        public static string KilometerCalculation_Display {
            get {
                return ResourceManager.GetString("KilometerCalculation_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilometer calculation is too long..
        /// </summary>
        public static string KilometerCalculation_Length {
            get {
                return ResourceManager.GetString("KilometerCalculation_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilometer identifier.
        /// </summary>
        public static string KilometerIdentifier_Display {
            get {
                return ResourceManager.GetString("KilometerIdentifier_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilometer identifier is too long..
        /// </summary>
        public static string KilometerIdentifier_Length {
            get {
                return ResourceManager.GetString("KilometerIdentifier_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name_Display {
            get {
                return ResourceManager.GetString("Name_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name is too long..
        /// </summary>
        public static string Name_Length {
            get {
                return ResourceManager.GetString("Name_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name is required..
        /// </summary>
        public static string Name_Required {
            get {
                return ResourceManager.GetString("Name_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percentage energy left calculation.
        /// </summary>
        public static string PercentageEnergyLeftCalculation_Display {
            get {
                return ResourceManager.GetString("PercentageEnergyLeftCalculation_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percentage energy left calculation is too long..
        /// </summary>
        public static string PercentageEnergyLeftCalculation_Length {
            get {
                return ResourceManager.GetString("PercentageEnergyLeftCalculation_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percentage energy left identifier.
        /// </summary>
        public static string PercentageEnergyLeftIdentifier_Display {
            get {
                return ResourceManager.GetString("PercentageEnergyLeftIdentifier_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percentage energy left identifier is too long..
        /// </summary>
        public static string PercentageEnergyLeftIdentifier_Length {
            get {
                return ResourceManager.GetString("PercentageEnergyLeftIdentifier_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prototype vehicle.
        /// </summary>
        public static string VehicleIsPrototype_Display {
            get {
                return ResourceManager.GetString("VehicleIsPrototype_Display", resourceCulture);
            }
        }
    }
}
