namespace EMobility.BusinessObject.Resources.Housing {
    using System;
    
    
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
    public class HousingVersionResource {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HousingVersionResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMobility.BusinessObject.Resources.Housing.HousingVersionResource", typeof(HousingVersionResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Bluetooth.
        /// </summary>
        public static string BluetoothEnabled_Display {
            get {
                return ResourceManager.GetString("BluetoothEnabled_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quoi de neuf.
        /// </summary>
        public static string Changelog_Display {
            get {
                return ResourceManager.GetString("Changelog_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les nouveautés doit faire moins de {0} caractères.
        /// </summary>
        public static string Changelog_Length {
            get {
                return ResourceManager.GetString("Changelog_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image disque.
        /// </summary>
        public static string File_Display {
            get {
                return ResourceManager.GetString("File_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;image disque est obligatoire.
        /// </summary>
        public static string File_Required {
            get {
                return ResourceManager.GetString("File_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version complète.
        /// </summary>
        public static string FullVersion_Display {
            get {
                return ResourceManager.GetString("FullVersion_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type d&apos;appareil est obligatoire.
        /// </summary>
        public static string HousingType_Required {
            get {
                return ResourceManager.GetString("HousingType_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identification sans les nouveautés.
        /// </summary>
        public static string MessageWithoutWhatsNewEnabled_Display {
            get {
                return ResourceManager.GetString("MessageWithoutWhatsNewEnabled_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode multi messages.
        /// </summary>
        public static string MultiMessageEnabled_Display {
            get {
                return ResourceManager.GetString("MultiMessageEnabled_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Publication.
        /// </summary>
        public static string PublicationDate_Display {
            get {
                return ResourceManager.GetString("PublicationDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille.
        /// </summary>
        public static string Size_Display {
            get {
                return ResourceManager.GetString("Size_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à État.
        /// </summary>
        public static string Status_Display {
            get {
                return ResourceManager.GetString("Status_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version doit faire moins de {2} caractères.
        /// </summary>
        public static string Version_Length {
            get {
                return ResourceManager.GetString("Version_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une version inférieure ne peut être utilisée.
        /// </summary>
        public static string Version_Superior {
            get {
                return ResourceManager.GetString("Version_Superior", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version A.
        /// </summary>
        public static string VersionA_Display {
            get {
                return ResourceManager.GetString("VersionA_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version B.
        /// </summary>
        public static string VersionB_Display {
            get {
                return ResourceManager.GetString("VersionB_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version C.
        /// </summary>
        public static string VersionC_Display {
            get {
                return ResourceManager.GetString("VersionC_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version D.
        /// </summary>
        public static string VersionD_Display {
            get {
                return ResourceManager.GetString("VersionD_Display", resourceCulture);
            }
        }
    }
}
