/*
 * Holds only the route prefix for admin Ecobox endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class EcoboxRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Ecoboxs";
    }
}
