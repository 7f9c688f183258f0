/*
 * Holds admin service-type routes whose two nameof actions differ only by the plural Services,
 * giving two separate paths.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class ServiceTypeRoute
    {
        public const string ListFromServicesType = nameof(ListFromServicesType);
        public const string ListFromServiceType = nameof(ListFromServiceType);
        public const string RoutePrefix = "V2/GARNODOR/Admin/ServiceTypes";
    }
}
