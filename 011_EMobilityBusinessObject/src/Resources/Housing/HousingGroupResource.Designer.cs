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
    public class HousingGroupResource {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HousingGroupResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMobility.BusinessObject.Resources.Housing.HousingGroupResource", typeof(HousingGroupResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Informations complémentaires.
        /// </summary>
        public static string AdditionalData_Display {
            get {
                return ResourceManager.GetString("AdditionalData_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;information complémentaire doit faire moins de {6} caractères.
        /// </summary>
        public static string AdditionalData_Length {
            get {
                return ResourceManager.GetString("AdditionalData_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé API.
        /// </summary>
        public static string ApiKey_Display {
            get {
                return ResourceManager.GetString("ApiKey_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clé API doit faire moins de {1} caractères.
        /// </summary>
        public static string ApiKey_Length {
            get {
                return ResourceManager.GetString("ApiKey_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défaut.
        /// </summary>
        public static string Default_Display {
            get {
                return ResourceManager.GetString("Default_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version par défaut.
        /// </summary>
        public static string DefaultVersion_Display {
            get {
                return ResourceManager.GetString("DefaultVersion_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        public static string Description_Display {
            get {
                return ResourceManager.GetString("Description_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La description doit faire moins de {7} caractères.
        /// </summary>
        public static string Description_Length {
            get {
                return ResourceManager.GetString("Description_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur externe doit faire moins de {5} caractères.
        /// </summary>
        public static string ExternalValue_Length {
            get {
                return ResourceManager.GetString("ExternalValue_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe d&apos;Appareil.
        /// </summary>
        public static string HousingGroup_Display {
            get {
                return ResourceManager.GetString("HousingGroup_Display", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string Login_Display {
            get {
                return ResourceManager.GetString("Login_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant doit faire moins de {3} caractères.
        /// </summary>
        public static string Login_Length {
            get {
                return ResourceManager.GetString("Login_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string Name_Display {
            get {
                return ResourceManager.GetString("Name_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du groupe d&apos;appareil existe déjà.
        /// </summary>
        public static string Name_Exist {
            get {
                return ResourceManager.GetString("Name_Exist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom doit faire moins de {1} caractères.
        /// </summary>
        public static string Name_Length {
            get {
                return ResourceManager.GetString("Name_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du groupe d&apos;appareil est obligatoire.
        /// </summary>
        public static string Name_Required {
            get {
                return ResourceManager.GetString("Name_Required", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string Password_Display {
            get {
                return ResourceManager.GetString("Password_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mot de passe doit faire moins de {4} caractères.
        /// </summary>
        public static string Password_Length {
            get {
                return ResourceManager.GetString("Password_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version par défaut.
        /// </summary>
        public static string SetDefault_Display {
            get {
                return ResourceManager.GetString("SetDefault_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string Url_Display {
            get {
                return ResourceManager.GetString("Url_Display", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;adresse doit faire moins de {2} caractères.
        /// </summary>
        public static string Url_Length {
            get {
                return ResourceManager.GetString("Url_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à la version doit faire moins de {0} caractères.
        /// </summary>
        public static string Version_Length {
            get {
                return ResourceManager.GetString("Version_Length", resourceCulture);
            }
        }
    }
}
