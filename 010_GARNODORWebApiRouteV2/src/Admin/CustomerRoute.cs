/*
 * Holds the admin customer route prefix plus two nameof actions, Active and IsEfleet, whose values
 * equal their names.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class CustomerRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Customers";
        public const string Active = nameof(Active);
        public const string IsEfleet = nameof(IsEfleet);
    }
}
