/*
 * Stores a short error code against an intervention, under its own Id.
 */
namespace GARNODOR.Entities
{
    public class HistoricCodeValidationInterventionEntity : BaseEntity
    {
        public int Id { get; set; }
        public int InterventionId { get; set; }
        public short CodeError { get; set; }
    }
}
