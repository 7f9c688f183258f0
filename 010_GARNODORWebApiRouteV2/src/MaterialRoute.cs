/*
 * Holds only the non-admin route prefix for material endpoints.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class MaterialRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Materials";
    }
}
