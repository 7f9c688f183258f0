namespace GARNODOR.BusinessObject.Validation.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class InterventionMaterialValidationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal InterventionMaterialValidationResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("GARNODOR.BusinessObject.Validation.Resources.InterventionMaterialValidationResource", typeof(InterventionMaterialValidationResource).Assembly);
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
        ///   Looks up a localized string similar to Badge reader type is out of range..
        /// </summary>
        public static string BadgeReaderType_Unbound {
            get {
                return ResourceManager.GetString("BadgeReaderType_Unbound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Housing type is out of range..
        /// </summary>
        public static string HousingType_Unbound {
            get {
                return ResourceManager.GetString("HousingType_Unbound", resourceCulture);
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
        ///   Looks up a localized string similar to Phone operator is invalid..
        /// </summary>
        public static string PhoneOperator_Unbound {
            get {
                return ResourceManager.GetString("PhoneOperator_Unbound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number is too long..
        /// </summary>
        public static string SerialNumber_Length {
            get {
                return ResourceManager.GetString("SerialNumber_Length", resourceCulture);
            }
        }
    }
}
