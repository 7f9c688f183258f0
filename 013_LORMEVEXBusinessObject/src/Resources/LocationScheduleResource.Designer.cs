namespace LORMEVEX.BusinessObject.Resources;

/// <summary>
///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation de chaînes localisées.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public partial class LocationScheduleResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocationScheduleResource() {
    }
    
    /// <summary>
    ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LORMEVEX.BusinessObject.Resources.LocationScheduleResource", typeof(LocationScheduleResource).Assembly);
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
    ///   Recherche une chaîne localisée semblable à ClosingHour.
    /// </summary>
    public static string ClosingHour_Display {
        get {
            return ResourceManager.GetString("ClosingHour_Display", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Friday.
    /// </summary>
    public static string DayEnum_Friday {
        get {
            return ResourceManager.GetString("DayEnum_Friday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Monday.
    /// </summary>
    public static string DayEnum_Monday {
        get {
            return ResourceManager.GetString("DayEnum_Monday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à PublicHoliday.
    /// </summary>
    public static string DayEnum_PublicHoliday {
        get {
            return ResourceManager.GetString("DayEnum_PublicHoliday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Saturday.
    /// </summary>
    public static string DayEnum_Saturday {
        get {
            return ResourceManager.GetString("DayEnum_Saturday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Sunday.
    /// </summary>
    public static string DayEnum_Sunday {
        get {
            return ResourceManager.GetString("DayEnum_Sunday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Thursday.
    /// </summary>
    public static string DayEnum_Thursday {
        get {
            return ResourceManager.GetString("DayEnum_Thursday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tuesday.
    /// </summary>
    public static string DayEnum_Tuesday {
        get {
            return ResourceManager.GetString("DayEnum_Tuesday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Wednesday.
    /// </summary>
    public static string DayEnum_Wednesday {
        get {
            return ResourceManager.GetString("DayEnum_Wednesday", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à OpeningHour.
    /// </summary>
    public static string OpeningHour_Display {
        get {
            return ResourceManager.GetString("OpeningHour_Display", resourceCulture);
        }
    }
}
