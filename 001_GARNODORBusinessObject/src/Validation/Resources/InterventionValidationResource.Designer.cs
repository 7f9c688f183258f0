namespace GARNODOR.BusinessObject.Validation.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class InterventionValidationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InterventionValidationResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARNODOR.BusinessObject.Validation.Resources.InterventionValidationResource", typeof(InterventionValidationResource).Assembly);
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
        
        public static string CheckIn_CentralizationQuestion_Wrong {
            get {
                return ResourceManager.GetString("CheckIn_CentralizationQuestion_Wrong", resourceCulture);
            }
        }
        
        public static string CheckIn_FirstQuestion_Wrong {
            get {
                return ResourceManager.GetString("CheckIn_FirstQuestion_Wrong", resourceCulture);
            }
        }
        
        public static string CheckIn_FirstQuestion_Wrong_Both {
            get {
                return ResourceManager.GetString("CheckIn_FirstQuestion_Wrong_Both", resourceCulture);
            }
        }
        
        public static string CheckIn_FirstQuestion_Wrong_NewVehicle {
            get {
                return ResourceManager.GetString("CheckIn_FirstQuestion_Wrong_NewVehicle", resourceCulture);
            }
        }
        
        public static string CheckIn_FirstQuestion_Wrong_OldVehicle {
            get {
                return ResourceManager.GetString("CheckIn_FirstQuestion_Wrong_OldVehicle", resourceCulture);
            }
        }
        
        public static string CheckIn_SecondQuestion_Wrong {
            get {
                return ResourceManager.GetString("CheckIn_SecondQuestion_Wrong", resourceCulture);
            }
        }
        
        public static string CheckIn_ThirdQuestion_Wrong {
            get {
                return ResourceManager.GetString("CheckIn_ThirdQuestion_Wrong", resourceCulture);
            }
        }
        
        public static string Client_Required {
            get {
                return ResourceManager.GetString("Client_Required", resourceCulture);
            }
        }
        
        public static string Comment_TooLong {
            get {
                return ResourceManager.GetString("Comment_TooLong", resourceCulture);
            }
        }
        
        public static string ContactName_TooLong {
            get {
                return ResourceManager.GetString("ContactName_TooLong", resourceCulture);
            }
        }
        
        public static string DestinationLocation_Required {
            get {
                return ResourceManager.GetString("DestinationLocation_Required", resourceCulture);
            }
        }
        
        public static string EcoboxNumber_Required {
            get {
                return ResourceManager.GetString("EcoboxNumber_Required", resourceCulture);
            }
        }
        
        public static string EcoboxNumber_TooLong {
            get {
                return ResourceManager.GetString("EcoboxNumber_TooLong", resourceCulture);
            }
        }
        
        public static string EColibriParkingNotFound {
            get {
                return ResourceManager.GetString("EColibriParkingNotFound", resourceCulture);
            }
        }
        
        public static string HousingNumber_Already_In_Use {
            get {
                return ResourceManager.GetString("HousingNumber_Already_In_Use", resourceCulture);
            }
        }
        
        public static string HousingNumber_Required {
            get {
                return ResourceManager.GetString("HousingNumber_Required", resourceCulture);
            }
        }
        
        public static string HousingNumber_TooLong {
            get {
                return ResourceManager.GetString("HousingNumber_TooLong", resourceCulture);
            }
        }
        
        public static string InterventionStatus_Invalid {
            get {
                return ResourceManager.GetString("InterventionStatus_Invalid", resourceCulture);
            }
        }
        
        public static string InterventionType_Invalid {
            get {
                return ResourceManager.GetString("InterventionType_Invalid", resourceCulture);
            }
        }
        
        public static string Location_Required {
            get {
                return ResourceManager.GetString("Location_Required", resourceCulture);
            }
        }
        
        public static string LocationId_Error {
            get {
                return ResourceManager.GetString("LocationId_Error", resourceCulture);
            }
        }
        
        public static string NewEcoboxNumber_KerlinkOde {
            get {
                return ResourceManager.GetString("NewEcoboxNumber_KerlinkOde", resourceCulture);
            }
        }
        
        public static string NewEcoboxNumber_Required {
            get {
                return ResourceManager.GetString("NewEcoboxNumber_Required", resourceCulture);
            }
        }
        
        public static string NewEcoboxNumber_TooLong {
            get {
                return ResourceManager.GetString("NewEcoboxNumber_TooLong", resourceCulture);
            }
        }
        
        public static string NewVehicleId_Required {
            get {
                return ResourceManager.GetString("NewVehicleId_Required", resourceCulture);
            }
        }
        
        public static string Note_TooLong {
            get {
                return ResourceManager.GetString("Note_TooLong", resourceCulture);
            }
        }
        
        public static string OldVehicleId_NotRequired {
            get {
                return ResourceManager.GetString("OldVehicleId_NotRequired", resourceCulture);
            }
        }
        
        public static string OldVehicleId_Required {
            get {
                return ResourceManager.GetString("OldVehicleId_Required", resourceCulture);
            }
        }
        
        public static string Person_Required {
            get {
                return ResourceManager.GetString("Person_Required", resourceCulture);
            }
        }
        
        public static string PhoneNumber_TooLong {
            get {
                return ResourceManager.GetString("PhoneNumber_TooLong", resourceCulture);
            }
        }
        
        public static string RentingTime_Length {
            get {
                return ResourceManager.GetString("RentingTime_Length", resourceCulture);
            }
        }
        
        public static string Same_Vehicle {
            get {
                return ResourceManager.GetString("Same_Vehicle", resourceCulture);
            }
        }
        
        public static string SecondContactName_TooLong {
            get {
                return ResourceManager.GetString("SecondContactName_TooLong", resourceCulture);
            }
        }
        
        public static string SecondPhoneNumber_TooLong {
            get {
                return ResourceManager.GetString("SecondPhoneNumber_TooLong", resourceCulture);
            }
        }
        
        public static string SetVehicleSheet_Error {
            get {
                return ResourceManager.GetString("SetVehicleSheet_Error", resourceCulture);
            }
        }
        
        public static string SimCard_Already_In_Use {
            get {
                return ResourceManager.GetString("SimCard_Already_In_Use", resourceCulture);
            }
        }
        
        public static string StartDate_Invalid_Anterior {
            get {
                return ResourceManager.GetString("StartDate_Invalid_Anterior", resourceCulture);
            }
        }
        
        public static string StartDate_Required {
            get {
                return ResourceManager.GetString("StartDate_Required", resourceCulture);
            }
        }
        
        public static string StatusNotAllowDeleted {
            get {
                return ResourceManager.GetString("StatusNotAllowDeleted", resourceCulture);
            }
        }
        
        public static string StatusNotAllowUpdate {
            get {
                return ResourceManager.GetString("StatusNotAllowUpdate", resourceCulture);
            }
        }
        
        public static string ValidationIntervention_KeyBoxOtherLockError {
            get {
                return ResourceManager.GetString("ValidationIntervention_KeyBoxOtherLockError", resourceCulture);
            }
        }
        
        public static string Vehicle_equipped {
            get {
                return ResourceManager.GetString("Vehicle_equipped", resourceCulture);
            }
        }
        
        public static string Vehicle_No_Configuration {
            get {
                return ResourceManager.GetString("Vehicle_No_Configuration", resourceCulture);
            }
        }
        
        public static string VehicleMode_Invalid {
            get {
                return ResourceManager.GetString("VehicleMode_Invalid", resourceCulture);
            }
        }
    }
}
