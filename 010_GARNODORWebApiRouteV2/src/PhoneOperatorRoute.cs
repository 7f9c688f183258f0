/*
 * Holds only the non-admin route prefix for phone-operator endpoints.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class PhoneOperatorRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/PhoneOperator";
    }
}
