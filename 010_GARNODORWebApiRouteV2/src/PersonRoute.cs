/*
 * Holds only the non-admin route prefix for person endpoints.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class PersonRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Persons";
    }
}
