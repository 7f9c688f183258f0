namespace LORMEVEX.BusinessObject.Validation.Resources;

/// <summary>
///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation de chaînes localisées.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class LocationValidationResource
{

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocationValidationResource()
    {
    }

    /// <summary>
    ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LORMEVEX.BusinessObject.Validation.Resources.LocationValidationResource", typeof(LocationValidationResource).Assembly);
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
    public static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            resourceCulture = value;
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Address must be maximum {0} characters..
    /// </summary>
    public static string Address_Length
    {
        get
        {
            return ResourceManager.GetString("Address_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Address is required..
    /// </summary>
    public static string Address_Required
    {
        get
        {
            return ResourceManager.GetString("Address_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à AddressAdditionalDetails must be maximum {0} characters..
    /// </summary>
    public static string AddressAdditionalDetails_Length
    {
        get
        {
            return ResourceManager.GetString("AddressAdditionalDetails_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à City must be maximum {0} characters..
    /// </summary>
    public static string City_Length
    {
        get
        {
            return ResourceManager.GetString("City_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à City is required..
    /// </summary>
    public static string City_Required
    {
        get
        {
            return ResourceManager.GetString("City_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code must be maximum {0} characters..
    /// </summary>
    public static string Code_Length
    {
        get
        {
            return ResourceManager.GetString("Code_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code is required..
    /// </summary>
    public static string Code_Required
    {
        get
        {
            return ResourceManager.GetString("Code_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Customer is required..
    /// </summary>
    public static string Customer_Required
    {
        get
        {
            return ResourceManager.GetString("Customer_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Description must be maximum {0} characters..
    /// </summary>
    public static string Description_Length
    {
        get
        {
            return ResourceManager.GetString("Description_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Latitude is required..
    /// </summary>
    public static string Latitude_Required
    {
        get
        {
            return ResourceManager.GetString("Latitude_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Longitude is required..
    /// </summary>
    public static string Longitude_Required
    {
        get
        {
            return ResourceManager.GetString("Longitude_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à ManagerDepartement must be maximum {0} characters..
    /// </summary>
    public static string ManagerDepartement_Length
    {
        get
        {
            return ResourceManager.GetString("ManagerDepartement_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à ManagerEmail must be maximum {0} characters..
    /// </summary>
    public static string ManagerEmail_Length
    {
        get
        {
            return ResourceManager.GetString("ManagerEmail_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à ManagerName must be maximum {0} characters..
    /// </summary>
    public static string ManagerName_Length
    {
        get
        {
            return ResourceManager.GetString("ManagerName_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à ManagerPhone must be maximum {0} characters..
    /// </summary>
    public static string ManagerPhone_Length
    {
        get
        {
            return ResourceManager.GetString("ManagerPhone_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Name already exist for this Customer..
    /// </summary>
    public static string Name_Exist
    {
        get
        {
            return ResourceManager.GetString("Name_Exist", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Name must be maximum {0} characters..
    /// </summary>
    public static string Name_Length
    {
        get
        {
            return ResourceManager.GetString("Name_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Name is required..
    /// </summary>
    public static string Name_Required
    {
        get
        {
            return ResourceManager.GetString("Name_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à PostalCode must be maximum {0} characters..
    /// </summary>
    public static string PostalCode_Length
    {
        get
        {
            return ResourceManager.GetString("PostalCode_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à PostalCode is required..
    /// </summary>
    public static string PostalCode_Required
    {
        get
        {
            return ResourceManager.GetString("PostalCode_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Radius must be between {0} and {1} meters..
    /// </summary>
    public static string Radius_OutOfRange
    {
        get
        {
            return ResourceManager.GetString("Radius_OutOfRange", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Radius is required..
    /// </summary>
    public static string Radius_Required
    {
        get
        {
            return ResourceManager.GetString("Radius_Required", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à ShortName must be maximum {0} characters..
    /// </summary>
    public static string ShortName_Length
    {
        get
        {
            return ResourceManager.GetString("ShortName_Length", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à SlotNumber must be greater than 0..
    /// </summary>
    public static string SlotNumber_OutOfRange
    {
        get
        {
            return ResourceManager.GetString("SlotNumber_OutOfRange", resourceCulture);
        }
    }
}
