/*
 * Holds only the non-admin route prefix for historic code-validation intervention endpoints.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class HistoricCodeValidationInterventionRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/HistoricCodeValidationInterventions";
    }
}
