namespace EMobility.BusinessObject.Resources.Booking {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BookingCoordinateResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal BookingCoordinateResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EMobility.BusinessObject.Resources.Booking.BookingCoordinateResource", typeof(BookingCoordinateResource).Assembly);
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
        ///   Looks up a localized string similar to La réservation est obligatoire.
        /// </summary>
        public static string Booking_Required {
            get {
                return ResourceManager.GetString("Booking_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La latitude doit être comprise entre -90 et 90.
        /// </summary>
        public static string Latitude_Invalid {
            get {
                return ResourceManager.GetString("Latitude_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La longitude doit être comprise entre -180 et 180.
        /// </summary>
        public static string Longitude_Invalid {
            get {
                return ResourceManager.GetString("Longitude_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Le rayon est obligatoire.
        /// </summary>
        public static string Radius_Required {
            get {
                return ResourceManager.GetString("Radius_Required", resourceCulture);
            }
        }
    }
}
