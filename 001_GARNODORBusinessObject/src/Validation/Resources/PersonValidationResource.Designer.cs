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
    public class PersonValidationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PersonValidationResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARNODOR.BusinessObject.Validation.Resources.PersonValidationResource", typeof(PersonValidationResource).Assembly);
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
        
        public static string BadgeNumber_TooLong {
            get {
                return ResourceManager.GetString("BadgeNumber_TooLong", resourceCulture);
            }
        }
        
        public static string CantDeleteTechnicianLinkedToIntervention {
            get {
                return ResourceManager.GetString("CantDeleteTechnicianLinkedToIntervention", resourceCulture);
            }
        }
        
        public static string CantDeleteTechnicianLinkedToInterventions {
            get {
                return ResourceManager.GetString("CantDeleteTechnicianLinkedToInterventions", resourceCulture);
            }
        }
        
        public static string CantModifyTechnicianLinkedToIntervention {
            get {
                return ResourceManager.GetString("CantModifyTechnicianLinkedToIntervention", resourceCulture);
            }
        }
        
        public static string CantModifyTechnicianLinkedToInterventions {
            get {
                return ResourceManager.GetString("CantModifyTechnicianLinkedToInterventions", resourceCulture);
            }
        }
        
        public static string Company_Length {
            get {
                return ResourceManager.GetString("Company_Length", resourceCulture);
            }
        }
        
        public static string Company_Required {
            get {
                return ResourceManager.GetString("Company_Required", resourceCulture);
            }
        }
        
        public static string DeleteUser_Unauthorized {
            get {
                return ResourceManager.GetString("DeleteUser_Unauthorized", resourceCulture);
            }
        }
        
        public static string DeliveryAdress_TooLong {
            get {
                return ResourceManager.GetString("DeliveryAdress_TooLong", resourceCulture);
            }
        }
        
        public static string Email_Length {
            get {
                return ResourceManager.GetString("Email_Length", resourceCulture);
            }
        }
        
        public static string Email_Required {
            get {
                return ResourceManager.GetString("Email_Required", resourceCulture);
            }
        }
        
        public static string FirstName_Length {
            get {
                return ResourceManager.GetString("FirstName_Length", resourceCulture);
            }
        }
        
        public static string FirstName_Required {
            get {
                return ResourceManager.GetString("FirstName_Required", resourceCulture);
            }
        }
        
        public static string HeadOfficeAdress_TooLong {
            get {
                return ResourceManager.GetString("HeadOfficeAdress_TooLong", resourceCulture);
            }
        }
        
        public static string InterventionZone_TooLong {
            get {
                return ResourceManager.GetString("InterventionZone_TooLong", resourceCulture);
            }
        }
        
        public static string Name_Length {
            get {
                return ResourceManager.GetString("Name_Length", resourceCulture);
            }
        }
        
        public static string Name_Required {
            get {
                return ResourceManager.GetString("Name_Required", resourceCulture);
            }
        }
        
        public static string Password_Length {
            get {
                return ResourceManager.GetString("Password_Length", resourceCulture);
            }
        }
        
        public static string PersonBadgeNumbers_TooLong {
            get {
                return ResourceManager.GetString("PersonBadgeNumbers_TooLong", resourceCulture);
            }
        }
        
        public static string PhoneNumber_TooLong {
            get {
                return ResourceManager.GetString("PhoneNumber_TooLong", resourceCulture);
            }
        }
    }
}
