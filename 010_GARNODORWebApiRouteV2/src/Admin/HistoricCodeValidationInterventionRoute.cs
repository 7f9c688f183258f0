/*
 * Holds only the admin route prefix for historic code-validation intervention endpoints, with no
 * actions.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class HistoricCodeValidationInterventionRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/HistoricCodeValidationInterventions";
    }
}
