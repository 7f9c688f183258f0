/*
 * Holds information lookup routes, and each path value keeps a get prefix that its member name
 * drops, e.g. SupportPhoneNumber maps to getSupportPhoneNumber.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class InformationRoute
    {
        public const string DaysBeforePDFAreDeleted = "getDaysBeforePDFAreDeleted";
        public const string ProductionPhoneNumber = "getProductionPhoneNumber";
        public const string RoutePrefix = "V2/GARNODOR/Informations";
        public const string SupportPhoneNumber = "getSupportPhoneNumber";
    }
}
