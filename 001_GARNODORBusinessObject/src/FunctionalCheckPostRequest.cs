/*
 * Request reporting an intervention's kilometer reading and remaining energy percentage.
 */
namespace GARNODOR.BusinessObject
{
    public class FunctionalCheckPostRequest
    {
        public int InterventionId { get; set; }

        public int Kilometer { get; set; }

        public int EnergyPercentageLeft { get; set; }
    }
}
