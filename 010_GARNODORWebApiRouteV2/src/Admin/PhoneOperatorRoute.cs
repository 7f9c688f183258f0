/*
 * Holds only the route prefix for admin phone-operator endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class PhoneOperatorRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/PhoneOperator";
    }
}
