namespace Wheeler.BusinessObject.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CarResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CarResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Wheeler.BusinessObject.Resources.CarResource", typeof(CarResource).Assembly);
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
        ///   Looks up a localized string similar to Administrative power.
        /// </summary>
        public static string AdministrativePower_Display {
            get {
                return ResourceManager.GetString("AdministrativePower_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot volume.
        /// </summary>
        public static string BootVolume_Display {
            get {
                return ResourceManager.GetString("BootVolume_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CO2 emissions.
        /// </summary>
        public static string CarboneDioxide_Display {
            get {
                return ResourceManager.GetString("CarboneDioxide_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of doors.
        /// </summary>
        public static string DoorsNumber_Display {
            get {
                return ResourceManager.GetString("DoorsNumber_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Environmental class.
        /// </summary>
        public static string EnvironmentalClass_Display {
            get {
                return ResourceManager.GetString("EnvironmentalClass_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Environmental class is too long..
        /// </summary>
        public static string EnvironmentalClass_Length {
            get {
                return ResourceManager.GetString("EnvironmentalClass_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel type.
        /// </summary>
        public static string FuelType_Display {
            get {
                return ResourceManager.GetString("FuelType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of gears.
        /// </summary>
        public static string GearBoxNumber_Display {
            get {
                return ResourceManager.GetString("GearBoxNumber_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gearbox type.
        /// </summary>
        public static string GearBoxType_Display {
            get {
                return ResourceManager.GetString("GearBoxType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hybrid.
        /// </summary>
        public static string Hybrid_Display {
            get {
                return ResourceManager.GetString("Hybrid_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximal power (hp).
        /// </summary>
        public static string MaximalHorsePower_Display {
            get {
                return ResourceManager.GetString("MaximalHorsePower_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximal power (kW).
        /// </summary>
        public static string MaximalPower_Display {
            get {
                return ResourceManager.GetString("MaximalPower_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed consumption.
        /// </summary>
        public static string MixedConsumption_Display {
            get {
                return ResourceManager.GetString("MixedConsumption_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of seats.
        /// </summary>
        public static string PlaceNumber_Display {
            get {
                return ResourceManager.GetString("PlaceNumber_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of seats must be between 1 and 255..
        /// </summary>
        public static string PlaceNumber_Length {
            get {
                return ResourceManager.GetString("PlaceNumber_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tank capacity.
        /// </summary>
        public static string TankCapacity_Display {
            get {
                return ResourceManager.GetString("TankCapacity_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total volume.
        /// </summary>
        public static string TotalVolume_Display {
            get {
                return ResourceManager.GetString("TotalVolume_Display", resourceCulture);
            }
        }
    }
}
