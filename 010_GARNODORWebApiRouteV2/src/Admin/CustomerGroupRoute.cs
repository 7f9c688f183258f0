/*
 * Holds only the route prefix for admin customer-group endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class CustomerGroupRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/CustomerGroups";
    }
}
