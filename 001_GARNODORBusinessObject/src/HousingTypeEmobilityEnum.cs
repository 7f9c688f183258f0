namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// Box types as the app and the web API name them. Material.GetHousingTypeEntityEnum maps them
    /// to EMobility.Entities.HousingTypeEntityEnum by name, so TC, REALSTICS_S and MY_SCOOT are
    /// spelled as there; ODE has no counterpart and maps to TC.
    /// </summary>
    public enum HousingTypeEmobilityEnum
    {
        ODE = 0,
        TC = 1,
        REALSTICS_S = 2,
        MY_SCOOT = 3
    }
}
