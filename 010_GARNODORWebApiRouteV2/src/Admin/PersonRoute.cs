/*
 * Holds const route strings for admin person endpoints, mixing nameof actions with no slash and
 * literals that begin with one.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class PersonRoute
    {
        public const string CreateOrUpdateAdmin = nameof(CreateOrUpdateAdmin);
        /// <summary>
        /// Starts with a slash, so RoutePrefix + DeleteAdmin gives
        /// V2/GARNODOR/Admin/Persons/DeleteAdmin directly; Historic joins the same way.
        /// </summary>
        public const string DeleteAdmin = "/DeleteAdmin";
        public const string Historic = "/Historic";
        public const string ListPersonOrderedByCreatedDateOrUpdatedDate = nameof(ListPersonOrderedByCreatedDateOrUpdatedDate);
        public const string RoutePrefix = "V2/GARNODOR/Admin/Persons";
    }
}
