/*
 * Holds admin material routes: ListFromHousing comes from nameof, while RequiredMaterials is a
 * literal starting in lowercase.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class MaterialRoute
    {
        public const string ListFromHousing = nameof(ListFromHousing);
        public const string RequiredMaterials = "requiredMaterials";
        public const string RoutePrefix = "V2/GARNODOR/Admin/Materials";
    }
}
