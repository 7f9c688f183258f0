/*
 * Keeps a past box command with its type, status, intervention and box number, plus an error type
 * and the box's error text when set.
 */
using EMobility.Entities;

namespace GARNODOR.Entities
{
    public class HousingActionHistoryEntity : BaseEntity
    {
        /// <summary>
        /// Unlike HousingActionEntity, rows here carry their own Id.
        /// </summary>
        public int Id { get; set; }
        public HousingActionTypeEntity ActionType { get; set; }
        public HousingActionStatusEntity Status { get; set; }
        public int InterventionId { get; set; }
        public string HousingNumber { get; set; }
        public ValidationInterventionExceptionType? ErrorType { get; set; }
        public string HousingError { get; set; }
        public HousingInformationEntityType? HousingInformationType { get; set; }
    }
}
