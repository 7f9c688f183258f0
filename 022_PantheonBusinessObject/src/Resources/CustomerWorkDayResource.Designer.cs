namespace Pantheon.BusinessObject.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CustomerWorkDayResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CustomerWorkDayResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Pantheon.BusinessObject.Resources.CustomerWorkDayResource", typeof(CustomerWorkDayResource).Assembly);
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
        ///   Looks up a localized string similar to Jour.
        /// </summary>
        public static string Day_Display {
            get {
                return ResourceManager.GetString("Day_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heure de début.
        /// </summary>
        public static string TimeStart_Display {
            get {
                return ResourceManager.GetString("TimeStart_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L'heure de début doit précéder l'heure de fin.
        /// </summary>
        public static string TimeStart_Incorrect {
            get {
                return ResourceManager.GetString("TimeStart_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heure de fin.
        /// </summary>
        public static string TimeStop_Display {
            get {
                return ResourceManager.GetString("TimeStop_Display", resourceCulture);
            }
        }
    }
}
