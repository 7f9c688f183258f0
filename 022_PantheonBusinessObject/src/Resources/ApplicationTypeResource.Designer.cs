namespace Pantheon.BusinessObject.Resources;

using System;


/// <summary>
///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public class ApplicationTypeResource
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ApplicationTypeResource()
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
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pantheon.BusinessObject.Resources.ApplicationTypeResource", typeof(ApplicationTypeResource).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    /// <summary>
    ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
    ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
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
    ///   Recherche une chaîne localisée semblable à Car Sharing.
    /// </summary>
    public static string ApplicationTypeEntityEnum_CarSharingManagement
    {
        get
        {
            return ResourceManager.GetString("ApplicationTypeEntityEnum_CarSharingManagement", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Housing.
    /// </summary>
    public static string ApplicationTypeEntityEnum_HousingManagement
    {
        get
        {
            return ResourceManager.GetString("ApplicationTypeEntityEnum_HousingManagement", resourceCulture);
        }
    }

    /// <summary>
    ///   Recherche une chaîne localisée semblable à Type.
    /// </summary>
    public static string Type_Display
    {
        get
        {
            return ResourceManager.GetString("Type_Display", resourceCulture);
        }
    }
}
