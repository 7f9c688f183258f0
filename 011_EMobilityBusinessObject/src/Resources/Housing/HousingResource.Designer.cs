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
    public class HousingResource {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HousingResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMobility.BusinessObject.Resources.Housing.HousingResource", typeof(HousingResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Prochain identifiant Bluetooth.
        /// </summary>
        public static string BluetoothIdentierNext_Display {
            get {
                return ResourceManager.GetString("BluetoothIdentierNext_Display", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Date de l&apos;identifiant Bluetooth.
        /// </summary>
        public static string BluetoothIdentifierDate_Display {
            get {
                return ResourceManager.GetString("BluetoothIdentifierDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du prochain identifiant Bluetooth.
        /// </summary>
        public static string BluetoothIdentifierNextDate_Display {
            get {
                return ResourceManager.GetString("BluetoothIdentifierNextDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configuration.
        /// </summary>
        public static string Configuration_Display {
            get {
                return ResourceManager.GetString("Configuration_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la configuration.
        /// </summary>
        public static string ConfigurationDate_Display {
            get {
                return ResourceManager.GetString("ConfigurationDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à État de la configuration.
        /// </summary>
        public static string ConfigurationState_Display {
            get {
                return ResourceManager.GetString("ConfigurationState_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coordonnées GPS.
        /// </summary>
        public static string Coordinate_Display {
            get {
                return ResourceManager.GetString("Coordinate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string CreatedDate_Display {
            get {
                return ResourceManager.GetString("CreatedDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autonomie de batterie restante en kilomètres (valeur estimée par la voiture).
        /// </summary>
        public static string EnergyAutonomyLeft_Display {
            get {
                return ResourceManager.GetString("EnergyAutonomyLeft_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chargeur est actuellement branché sur la prise.
        /// </summary>
        public static string EnergyIsCharging_Display {
            get {
                return ResourceManager.GetString("EnergyIsCharging_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage de batterie restant (valeur estimée par la voiture).
        /// </summary>
        public static string EnergyPercentageLeft_Display {
            get {
                return ResourceManager.GetString("EnergyPercentageLeft_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appareil.
        /// </summary>
        public static string Housing_Display {
            get {
                return ResourceManager.GetString("Housing_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le groupe d&apos;appareil est obligatoire.
        /// </summary>
        public static string HousingGroup_Required {
            get {
                return ResourceManager.GetString("HousingGroup_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de réservation.
        /// </summary>
        public static string HousingInformationBookingCode_Display {
            get {
                return ResourceManager.GetString("HousingInformationBookingCode_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string HousingInformationDate_Display {
            get {
                return ResourceManager.GetString("HousingInformationDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string HousingInformationType_Display {
            get {
                return ResourceManager.GetString("HousingInformationType_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string HousingInformationValue_Display {
            get {
                return ResourceManager.GetString("HousingInformationValue_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de confirmation.
        /// </summary>
        public static string HousingMessageConfirmDate_Display {
            get {
                return ResourceManager.GetString("HousingMessageConfirmDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        public static string HousingMessageContent_Display {
            get {
                return ResourceManager.GetString("HousingMessageContent_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        public static string HousingMessageCreatedDate_Display {
            get {
                return ResourceManager.GetString("HousingMessageCreatedDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string HousingMessageType_Display {
            get {
                return ResourceManager.GetString("HousingMessageType_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de téléphone.
        /// </summary>
        public static string HousingPhone_Display {
            get {
                return ResourceManager.GetString("HousingPhone_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode texto.
        /// </summary>
        public static string HousingTextMode_Display {
            get {
                return ResourceManager.GetString("HousingTextMode_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Véhicule.
        /// </summary>
        public static string HousingVehicle {
            get {
                return ResourceManager.GetString("HousingVehicle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version de l&apos;appareil.
        /// </summary>
        public static string HousingVersion_Display {
            get {
                return ResourceManager.GetString("HousingVersion_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est installé.
        /// </summary>
        public static string IsInstalled_Display {
            get {
                return ResourceManager.GetString("IsInstalled_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière communication.
        /// </summary>
        public static string LastCommunication_Display {
            get {
                return ResourceManager.GetString("LastCommunication_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à GPS date.
        /// </summary>
        public static string LocationDate_Display {
            get {
                return ResourceManager.GetString("LocationDate_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de série.
        /// </summary>
        public static string Number_Display {
            get {
                return ResourceManager.GetString("Number_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro de série de l&apos;appareil existe déjà.
        /// </summary>
        public static string Number_Exist {
            get {
                return ResourceManager.GetString("Number_Exist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro de série doit faire moins de {1} caractères.
        /// </summary>
        public static string Number_Length {
            get {
                return ResourceManager.GetString("Number_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro de série de l&apos;appareil est obligatoire.
        /// </summary>
        public static string Number_Required {
            get {
                return ResourceManager.GetString("Number_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Pantheon.
        /// </summary>
        public static string PantheonCustomer_Display {
            get {
                return ResourceManager.GetString("PantheonCustomer_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant Pantheon est obligatoire.
        /// </summary>
        public static string PantheonCustomer_Required {
            get {
                return ResourceManager.GetString("PantheonCustomer_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro de téléphone doit faire moins de {0} caractères.
        /// </summary>
        public static string Phone_Length {
            get {
                return ResourceManager.GetString("Phone_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Batterie (Volt).
        /// </summary>
        public static string VehicleBatteryVoltageDisplay {
            get {
                return ResourceManager.GetString("VehicleBatteryVoltageDisplay", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moteur.
        /// </summary>
        public static string VehicleEngineState_Display {
            get {
                return ResourceManager.GetString("VehicleEngineState_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonction anti-démarrage.
        /// </summary>
        public static string VehicleImmobilizerEnable_Display {
            get {
                return ResourceManager.GetString("VehicleImmobilizerEnable_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargeur de batterie.
        /// </summary>
        public static string VehicleIsCharging_Display {
            get {
                return ResourceManager.GetString("VehicleIsCharging_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portes.
        /// </summary>
        public static string VehicleIsDoorsLocked_Display {
            get {
                return ResourceManager.GetString("VehicleIsDoorsLocked_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Témoin de dysfonctionnement.
        /// </summary>
        public static string VehicleIsMalfunctionIndicatorLamp_Display {
            get {
                return ResourceManager.GetString("VehicleIsMalfunctionIndicatorLamp_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compteur kilométrique.
        /// </summary>
        public static string VehicleKilometer_Display {
            get {
                return ResourceManager.GetString("VehicleKilometer_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version doit faire moins de {5} caractères.
        /// </summary>
        public static string Version_Length {
            get {
                return ResourceManager.GetString("Version_Length", resourceCulture);
            }
        }
    }
}
