namespace Pantheon.BusinessObject.Resources {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres choses, à la recherche
    ///   de chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CustomerResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CustomerResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pantheon.BusinessObject.Resources.CustomerResource", typeof(CustomerResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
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
        ///   Recherche une chaîne localisée semblable à Actif.
        /// </summary>
        public static string Active_Display {
            get {
                return ResourceManager.GetString("Active_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string Address_Display {
            get {
                return ResourceManager.GetString("Address_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;adresse est de {1}.
        /// </summary>
        public static string Address_Length {
            get {
                return ResourceManager.GetString("Address_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autoriser la réservation pour toutes les organisations.
        /// </summary>
        public static string AllowBookingForAllOrganization_Display {
            get {
                return ResourceManager.GetString("AllowBookingForAllOrganization_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL de téléchargement de l&apos;application Android.
        /// </summary>
        public static string AndroidAppDownloadUrl_Display {
            get {
                return ResourceManager.GetString("AndroidAppDownloadUrl_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;URL de téléchargement de l&apos;application Android est de {1}.
        /// </summary>
        public static string AndroidAppDownloadUrl_Length {
            get {
                return ResourceManager.GetString("AndroidAppDownloadUrl_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logo du back-office.
        /// </summary>
        public static string BackOfficeLogo_Display {
            get {
                return ResourceManager.GetString("BackOfficeLogo_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Badge requis.
        /// </summary>
        public static string BadgeRequired_Display {
            get {
                return ResourceManager.GetString("BadgeRequired_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloquer la fin de la réservation en cas de véhicule non en charge.
        /// </summary>
        public static string BlockBookingEndForVehicleNotInCharge_Display {
            get {
                return ResourceManager.GetString("BlockBookingEndForVehicleNotInCharge_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bluetooth activé.
        /// </summary>
        public static string BluetoothEnabled_Display {
            get {
                return ResourceManager.GetString("BluetoothEnabled_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai de rappel des départs de réservation.
        /// </summary>
        public static string BookingStartReminderDelay_Display {
            get {
                return ResourceManager.GetString("BookingStartReminderDelay_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le Délai de rappel des départs de réservation est incorrect.
        /// </summary>
        public static string BookingStartReminderDelay_Incorrect {
            get {
                return ResourceManager.GetString("BookingStartReminderDelay_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur d&apos;activité.
        /// </summary>
        public static string BusinessSector_Display {
            get {
                return ResourceManager.GetString("BusinessSector_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum du secteur d&apos;activité est de {1}.
        /// </summary>
        public static string BusinessSector_Length {
            get {
                return ResourceManager.GetString("BusinessSector_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application partenaire (B2c).
        /// </summary>
        public static string BusinessToConsumer_Display {
            get {
                return ResourceManager.GetString("BusinessToConsumer_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Centrale d&apos;appel activée.
        /// </summary>
        public static string CallCenterEnabled_Display {
            get {
                return ResourceManager.GetString("CallCenterEnabled_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de téléphone de la centrale d&apos;appel du collaborateur.
        /// </summary>
        public static string CallCenterManagerPhone_Display {
            get {
                return ResourceManager.GetString("CallCenterManagerPhone_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de téléphone de la centrale d&apos;appel.
        /// </summary>
        public static string CallCenterPhone_Display {
            get {
                return ResourceManager.GetString("CallCenterPhone_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le format du numéro de téléphone est incorrect.
        /// </summary>
        public static string CallCenterPhone_Format {
            get {
                return ResourceManager.GetString("CallCenterPhone_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur du numéro de téléphone n&apos;est pas comprise entre {2} et {1} caractères.
        /// </summary>
        public static string CallCenterPhone_Length {
            get {
                return ResourceManager.GetString("CallCenterPhone_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préfixe de code barre RFID.
        /// </summary>
        public static string CardTagPrefix_Display {
            get {
                return ResourceManager.GetString("CardTagPrefix_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur du préfixe de code barre RFID doit être de {2} caractères.
        /// </summary>
        public static string CardTagPrefix_Length {
            get {
                return ResourceManager.GetString("CardTagPrefix_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prefix.
        /// </summary>
        public static string CardTagPrefix_PlaceHolder {
            get {
                return ResourceManager.GetString("CardTagPrefix_PlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préfixe de code barre RFID.
        /// </summary>
        public static string CardTagPrefix_Tooltip {
            get {
                return ResourceManager.GetString("CardTagPrefix_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autoriser le covoiturage.
        /// </summary>
        public static string Carpooling_Display {
            get {
                return ResourceManager.GetString("Carpooling_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autoriser le covoiturage sur les réservations.
        /// </summary>
        public static string CarpoolingBookings_Display {
            get {
                return ResourceManager.GetString("CarpoolingBookings_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CarSharing application version.
        /// </summary>
        public static string CarSharingOldVersion_Display {
            get {
                return ResourceManager.GetString("CarSharingOldVersion_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Comment_Display {
            get {
                return ResourceManager.GetString("Comment_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum du commentaire est de {1}.
        /// </summary>
        public static string Comment_Length {
            get {
                return ResourceManager.GetString("Comment_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le délai d&apos;attente de réservation (en minutes) est incorrect.
        /// </summary>
        public static string CreationDelayTolerance_Incorrect {
            get {
                return ResourceManager.GetString("CreationDelayTolerance_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai d&apos;attente de réservation (en minutes).
        /// </summary>
        public static string CreationStartToleranceDelay_Display {
            get {
                return ResourceManager.GetString("CreationStartToleranceDelay_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string CurrencyType_Display {
            get {
                return ResourceManager.GetString("CurrencyType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée désignant un hébergement Azure dédié.
        /// </summary>
        public static string CustomerHostType_AzureEDF {
            get {
                return ResourceManager.GetString("CustomerHostType_AzureEDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Azure France.
        /// </summary>
        public static string CustomerHostType_AzureFrance {
            get {
                return ResourceManager.GetString("CustomerHostType_AzureFrance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Orange France.
        /// </summary>
        public static string CustomerHostType_OrangeFrance {
            get {
                return ResourceManager.GetString("CustomerHostType_OrangeFrance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sur site.
        /// </summary>
        public static string CustomerTrainingMode_OnSite {
            get {
                return ResourceManager.GetString("CustomerTrainingMode_OnSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distanciel.
        /// </summary>
        public static string CustomerTrainingMode_Remote {
            get {
                return ResourceManager.GetString("CustomerTrainingMode_Remote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email de la protection  des données.
        /// </summary>
        public static string DataProtectionEmail_Display {
            get {
                return ResourceManager.GetString("DataProtectionEmail_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;email de la protection des données est de {1}.
        /// </summary>
        public static string DataProtectionEmail_Length {
            get {
                return ResourceManager.GetString("DataProtectionEmail_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL de la protection des données.
        /// </summary>
        public static string DataProtectionUrl_Display {
            get {
                return ResourceManager.GetString("DataProtectionUrl_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;URL de la protection des données est de {1}.
        /// </summary>
        public static string DataProtectionUrl_Length {
            get {
                return ResourceManager.GetString("DataProtectionUrl_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin des heures.
        /// </summary>
        public static string DayRateEndHour_Display {
            get {
                return ResourceManager.GetString("DayRateEndHour_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Certaines heures entre les &quot;Heures de la journée&quot; et les &quot;Heures pleines&quot; sont incohérentes.
        /// </summary>
        public static string DayRateHours_Inconsistent {
            get {
                return ResourceManager.GetString("DayRateHours_Inconsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Certaines heures sont incorrectes.
        /// </summary>
        public static string DayRateHours_Incorrect {
            get {
                return ResourceManager.GetString("DayRateHours_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début des heures.
        /// </summary>
        public static string DayRateStartHour_Display {
            get {
                return ResourceManager.GetString("DayRateStartHour_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langage par défaut.
        /// </summary>
        public static string DefaultLanguage_Display {
            get {
                return ResourceManager.GetString("DefaultLanguage_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le langage par défaut est obligatoire.
        /// </summary>
        public static string DefaultLanguage_Required {
            get {
                return ResourceManager.GetString("DefaultLanguage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai entre deux réservations (en minutes).
        /// </summary>
        public static string DelayBetweenBookings_Display {
            get {
                return ResourceManager.GetString("DelayBetweenBookings_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le délai entre deux réservations (en minutes) est incorrect.
        /// </summary>
        public static string DelayBetweenBookings_Incorrect {
            get {
                return ResourceManager.GetString("DelayBetweenBookings_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la carte (Mode déconnecté).
        /// </summary>
        public static string DisplayVehiclesMap_Display {
            get {
                return ResourceManager.GetString("DisplayVehiclesMap_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passage en TMO auto. heure fin (en heure).
        /// </summary>
        public static string EndTimeout_Display {
            get {
                return ResourceManager.GetString("EndTimeout_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le passage en TMO (en heure) est incorrect.
        /// </summary>
        public static string EndTmo_Incorrect {
            get {
                return ResourceManager.GetString("EndTmo_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer la géolocalisation.
        /// </summary>
        public static string GeofencingEnabled_Display {
            get {
                return ResourceManager.GetString("GeofencingEnabled_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL du centre d&apos;aide pour l&apos;utilisateur.
        /// </summary>
        public static string HelpCenterUrlSubscriber_Display {
            get {
                return ResourceManager.GetString("HelpCenterUrlSubscriber_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;URL du centre d&apos;aide pour l&apos;utilisateur est de {1}.
        /// </summary>
        public static string HelpCenterUrlSubscriber_Length {
            get {
                return ResourceManager.GetString("HelpCenterUrlSubscriber_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;URL du centre d&apos;aide pour l&apos;utilisateur est obligatoire.
        /// </summary>
        public static string HelpCenterUrlSubscriber_Required {
            get {
                return ResourceManager.GetString("HelpCenterUrlSubscriber_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur ou service d&apos;hébergement.
        /// </summary>
        public static string HostType_Display {
            get {
                return ResourceManager.GetString("HostType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;installation.
        /// </summary>
        public static string InstallationDate_Display {
            get {
                return ResourceManager.GetString("InstallationDate_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de la date d&apos;installation est de {1}.
        /// </summary>
        public static string InstallationDate_Length {
            get {
                return ResourceManager.GetString("InstallationDate_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL de téléchargement de l&apos;application iOS.
        /// </summary>
        public static string IOSAppDownloadUrl_Display {
            get {
                return ResourceManager.GetString("IOSAppDownloadUrl_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;URL de téléchargement de l&apos;application iOS est de {1}.
        /// </summary>
        public static string IOSAppDownloadUrl_Length {
            get {
                return ResourceManager.GetString("IOSAppDownloadUrl_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de lancement de l&apos;application.
        /// </summary>
        public static string LaunchDate_Display {
            get {
                return ResourceManager.GetString("LaunchDate_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logo.
        /// </summary>
        public static string Logo_Display {
            get {
                return ResourceManager.GetString("Logo_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le logo doit avoir une taille de {2} par {1} pixels.
        /// </summary>
        public static string Logo_Format {
            get {
                return ResourceManager.GetString("Logo_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La taille maximum du logo est de {1} octets.
        /// </summary>
        public static string Logo_Length {
            get {
                return ResourceManager.GetString("Logo_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Customer Name.
        /// </summary>
        public static string Name_Display {
            get {
                return ResourceManager.GetString("Name_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du customer &apos;{0}&apos; existe déjà.
        /// </summary>
        public static string Name_Exist {
            get {
                return ResourceManager.GetString("Name_Exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum du nom est de {1}.
        /// </summary>
        public static string Name_Length {
            get {
                return ResourceManager.GetString("Name_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom n&apos;est pas valide.
        /// </summary>
        public static string Name_Required {
            get {
                return ResourceManager.GetString("Name_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur de fond de notification.
        /// </summary>
        public static string NotificationColor_Display {
            get {
                return ResourceManager.GetString("NotificationColor_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de la couleur de fond de notification est de {1}.
        /// </summary>
        public static string NotificationColor_Length {
            get {
                return ResourceManager.GetString("NotificationColor_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de réservation citycar maximum (en heure).
        /// </summary>
        public static string OnDemandBookingDuration_Display {
            get {
                return ResourceManager.GetString("OnDemandBookingDuration_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le temps de réservation citycar maximum (en heure) est incorrect.
        /// </summary>
        public static string OnDemandBookingDuration_Incorrect {
            get {
                return ResourceManager.GetString("OnDemandBookingDuration_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée de tolérance avant pénalité (en minutes) est incorrecte.
        /// </summary>
        public static string PenaltyTolerance_Incorrect {
            get {
                return ResourceManager.GetString("PenaltyTolerance_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le pourcentage d&apos;énergie restante est incorrect.
        /// </summary>
        public static string PercentageEnergyLeft_Incorrect {
            get {
                return ResourceManager.GetString("PercentageEnergyLeft_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alerte de pourcentage d&apos;énergie restante (en %).
        /// </summary>
        public static string PercentageEnergyLeftAlert_Display {
            get {
                return ResourceManager.GetString("PercentageEnergyLeftAlert_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du fournisseur des véhicules.
        /// </summary>
        public static string ProviderId_Display {
            get {
                return ResourceManager.GetString("ProviderId_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le niveau de dBm du signal est incorrect.
        /// </summary>
        public static string RssiLevel_Incorrect {
            get {
                return ResourceManager.GetString("RssiLevel_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signal non locomotif.
        /// </summary>
        public static string Signal_Display {
            get {
                return ResourceManager.GetString("Signal_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solution type pour la personnalisation.
        /// </summary>
        public static string SolutionType_Display {
            get {
                return ResourceManager.GetString("SolutionType_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seule une solution type peut être utilisée pour la personnalisation.
        /// </summary>
        public static string SolutionType_Incorrect {
            get {
                return ResourceManager.GetString("SolutionType_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la configuration SSO.
        /// </summary>
        public static string SsoDefinitionId_Display {
            get {
                return ResourceManager.GetString("SsoDefinitionId_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du fournisseur SSO.
        /// </summary>
        public static string SsoProviderId_Display {
            get {
                return ResourceManager.GetString("SsoProviderId_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passage en TMO auto. heure début (en heure).
        /// </summary>
        public static string StartTimeout_Display {
            get {
                return ResourceManager.GetString("StartTimeout_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le passage en TMO (en heure) est incorrect.
        /// </summary>
        public static string StartTmo_Incorrect {
            get {
                return ResourceManager.GetString("StartTmo_Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le délai maximum d&apos;attente de réservation (en minutes) doit être inférieur au délai entre deux réservations (en minutes).
        /// </summary>
        public static string StartToleranceAndDelayBetweenBookings_Conflicted {
            get {
                return ResourceManager.GetString("StartToleranceAndDelayBetweenBookings_Conflicted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux TVA.
        /// </summary>
        public static string TaxRate_Display {
            get {
                return ResourceManager.GetString("TaxRate_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée formation (en heures).
        /// </summary>
        public static string TrainingHours_Display {
            get {
                return ResourceManager.GetString("TrainingHours_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée de la formation n&apos;est pas comprise entre {2} et {1} heures.
        /// </summary>
        public static string TrainingHours_Length {
            get {
                return ResourceManager.GetString("TrainingHours_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode formation.
        /// </summary>
        public static string TrainingMode_Display {
            get {
                return ResourceManager.GetString("TrainingMode_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mode de la formation est obligatoire.
        /// </summary>
        public static string TrainingMode_Required {
            get {
                return ResourceManager.GetString("TrainingMode_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif de la formation.
        /// </summary>
        public static string TrainingPurpose_Display {
            get {
                return ResourceManager.GetString("TrainingPurpose_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La longueur maximum de l&apos;objectif de la formation est de {1}.
        /// </summary>
        public static string TrainingPurpose_Length {
            get {
                return ResourceManager.GetString("TrainingPurpose_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conducteur trajet.
        /// </summary>
        public static string TripDriver_Display {
            get {
                return ResourceManager.GetString("TripDriver_Display", resourceCulture);
            }
        }
    }
}
