/*
 * Holds only the route prefix for damage endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class DamageRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Damage";
    }
}
