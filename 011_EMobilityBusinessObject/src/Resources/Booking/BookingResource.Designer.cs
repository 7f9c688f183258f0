namespace EMobility.BusinessObject.Resources.Booking {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BookingResource {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BookingResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMobility.BusinessObject.Resources.Booking.BookingResource", typeof(BookingResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bluetooth.
        /// </summary>
        public static string BluetoothIdentifier_Display {
            get {
                return ResourceManager.GetString("BluetoothIdentifier_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réservation.
        /// </summary>
        public static string Booking_Display {
            get {
                return ResourceManager.GetString("Booking_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La réservation n&apos;existe pas.
        /// </summary>
        public static string Booking_NotExist {
            get {
                return ResourceManager.GetString("Booking_NotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro interne.
        /// </summary>
        public static string BookingCode_Display {
            get {
                return ResourceManager.GetString("BookingCode_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro interne doit faire moins de {5} caractères.
        /// </summary>
        public static string BookingCode_Length {
            get {
                return ResourceManager.GetString("BookingCode_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro interne est obligatoire.
        /// </summary>
        public static string BookingCode_Required {
            get {
                return ResourceManager.GetString("BookingCode_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string BookingEndDate_Display {
            get {
                return ResourceManager.GetString("BookingEndDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string BookingStartDate_Display {
            get {
                return ResourceManager.GetString("BookingStartDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string BookingStatus_Display {
            get {
                return ResourceManager.GetString("BookingStatus_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de fin de réservation doit être supérieure à la date de début.
        /// </summary>
        public static string EndDate_Ulterior {
            get {
                return ResourceManager.GetString("EndDate_Ulterior", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro externe doit faire moins de {1} caractères.
        /// </summary>
        public static string ExternalBookingCode_Length {
            get {
                return ResourceManager.GetString("ExternalBookingCode_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;appareil n&apos;existe pas.
        /// </summary>
        public static string Housing_NotExist {
            get {
                return ResourceManager.GetString("Housing_NotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;appareil est obligatoire.
        /// </summary>
        public static string Housing_Required {
            get {
                return ResourceManager.GetString("Housing_Required", resourceCulture);
            }
        }
    }
}
