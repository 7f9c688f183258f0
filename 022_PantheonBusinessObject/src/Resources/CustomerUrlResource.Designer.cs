namespace Pantheon.BusinessObject.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CustomerUrlResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CustomerUrlResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Pantheon.BusinessObject.Resources.CustomerUrlResource", typeof(CustomerUrlResource).Assembly);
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
        ///   Looks up a localized string similar to Type d'URL.
        /// </summary>
        public static string CustomerUrlType_Display {
            get {
                return ResourceManager.GetString("CustomerUrlType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Par défaut.
        /// </summary>
        public static string IsDefault_Display {
            get {
                return ResourceManager.GetString("IsDefault_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL.
        /// </summary>
        public static string Url_Display {
            get {
                return ResourceManager.GetString("Url_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L'URL est trop longue.
        /// </summary>
        public static string Url_Length {
            get {
                return ResourceManager.GetString("Url_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L'URL est obligatoire.
        /// </summary>
        public static string Url_Required {
            get {
                return ResourceManager.GetString("Url_Required", resourceCulture);
            }
        }
    }
}
