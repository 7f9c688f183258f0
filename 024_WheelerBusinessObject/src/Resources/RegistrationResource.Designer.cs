namespace Wheeler.BusinessObject.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RegistrationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal RegistrationResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Wheeler.BusinessObject.Resources.RegistrationResource", typeof(RegistrationResource).Assembly);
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
        ///   Looks up a localized string similar to First registration date.
        /// </summary>
        public static string FirstRegistrationDate_Display {
            get {
                return ResourceManager.GetString("FirstRegistrationDate_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification number.
        /// </summary>
        public static string IdentificationNumber_Display {
            get {
                return ResourceManager.GetString("IdentificationNumber_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification number is too long..
        /// </summary>
        public static string IdentificationNumber_Length {
            get {
                return ResourceManager.GetString("IdentificationNumber_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification number is required..
        /// </summary>
        public static string IdentificationNumber_Required {
            get {
                return ResourceManager.GetString("IdentificationNumber_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration number.
        /// </summary>
        public static string Number_Display {
            get {
                return ResourceManager.GetString("Number_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration number is too long..
        /// </summary>
        public static string Number_Length {
            get {
                return ResourceManager.GetString("Number_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration number is required..
        /// </summary>
        public static string Number_Required {
            get {
                return ResourceManager.GetString("Number_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string Picture_Display {
            get {
                return ResourceManager.GetString("Picture_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture is too large..
        /// </summary>
        public static string Picture_Length {
            get {
                return ResourceManager.GetString("Picture_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration date.
        /// </summary>
        public static string RegistrationDate_Display {
            get {
                return ResourceManager.GetString("RegistrationDate_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle options.
        /// </summary>
        public static string VehicleOptions_Display {
            get {
                return ResourceManager.GetString("VehicleOptions_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle is required..
        /// </summary>
        public static string Vehicle_Required {
            get {
                return ResourceManager.GetString("Vehicle_Required", resourceCulture);
            }
        }
    }
}
