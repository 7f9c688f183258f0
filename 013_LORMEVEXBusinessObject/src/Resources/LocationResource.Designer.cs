namespace LORMEVEX.BusinessObject.Resources;

/// <summary>
///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation de chaînes localisées.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public partial class LocationResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocationResource() {
    }
    
    /// <summary>
    ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LORMEVEX.BusinessObject.Resources.LocationResource", typeof(LocationResource).Assembly);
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
    ///   Recherche une chaîne localisée semblable à Active.
    /// </summary>
    public static string Active_Display {
        get {
            return ResourceManager.GetString("Active_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Address.
    /// </summary>
    public static string Address_Display {
        get {
            return ResourceManager.GetString("Address_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Address Additional Details.
    /// </summary>
    public static string AddressAdditionalDetails_Display {
        get {
            return ResourceManager.GetString("AddressAdditionalDetails_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Between Site.
    /// </summary>
    public static string BetweenSite_Display {
        get {
            return ResourceManager.GetString("BetweenSite_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à City.
    /// </summary>
    public static string City_Display {
        get {
            return ResourceManager.GetString("City_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string Code_Display {
        get {
            return ResourceManager.GetString("Code_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Country.
    /// </summary>
    public static string Country_Display {
        get {
            return ResourceManager.GetString("Country_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Deleted.
    /// </summary>
    public static string Deleted_Display {
        get {
            return ResourceManager.GetString("Deleted_Display", resourceCulture);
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
    ///   Recherche une chaîne localisée semblable à Latitude.
    /// </summary>
    public static string Latitude_Display {
        get {
            return ResourceManager.GetString("Latitude_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Location type.
    /// </summary>
    public static string LocationType_Display {
        get {
            return ResourceManager.GetString("LocationType_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à InstallationArea.
    /// </summary>
    public static string LocationTypeEntityEnum_InstallationArea {
        get {
            return ResourceManager.GetString("LocationTypeEntityEnum_InstallationArea", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Maintenance.
    /// </summary>
    public static string LocationTypeEntityEnum_Maintenance {
        get {
            return ResourceManager.GetString("LocationTypeEntityEnum_Maintenance", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ParkingLot.
    /// </summary>
    public static string LocationTypeEntityEnum_ParkingLot {
        get {
            return ResourceManager.GetString("LocationTypeEntityEnum_ParkingLot", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à RideSharingArea.
    /// </summary>
    public static string LocationTypeEntityEnum_RideSharingArea {
        get {
            return ResourceManager.GetString("LocationTypeEntityEnum_RideSharingArea", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Longitude.
    /// </summary>
    public static string Longitude_Display {
        get {
            return ResourceManager.GetString("Longitude_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Manager Departement.
    /// </summary>
    public static string ManagerDepartment_Display {
        get {
            return ResourceManager.GetString("ManagerDepartment_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Manager Email.
    /// </summary>
    public static string ManagerEmail_Display {
        get {
            return ResourceManager.GetString("ManagerEmail_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Manager Name.
    /// </summary>
    public static string ManagerName_Display {
        get {
            return ResourceManager.GetString("ManagerName_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Manager Phone.
    /// </summary>
    public static string ManagerPhone_Display {
        get {
            return ResourceManager.GetString("ManagerPhone_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Name.
    /// </summary>
    public static string Name_Display {
        get {
            return ResourceManager.GetString("Name_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Postal Code.
    /// </summary>
    public static string PostalCode_Display {
        get {
            return ResourceManager.GetString("PostalCode_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Radius.
    /// </summary>
    public static string Radius_Display {
        get {
            return ResourceManager.GetString("Radius_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ShortName.
    /// </summary>
    public static string ShortName_Display {
        get {
            return ResourceManager.GetString("ShortName_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Slot Number.
    /// </summary>
    public static string SlotNumber_Display {
        get {
            return ResourceManager.GetString("SlotNumber_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à SlotNumber is out of range., the value should be greater than 0.
    /// </summary>
    public static string SlotNumber_OutOfRange {
        get {
            return ResourceManager.GetString("SlotNumber_OutOfRange", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Time Zone.
    /// </summary>
    public static string TimeZone_Display {
        get {
            return ResourceManager.GetString("TimeZone_Display", resourceCulture);
        }
    }
}
