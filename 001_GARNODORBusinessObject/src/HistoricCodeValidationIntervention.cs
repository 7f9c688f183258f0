/*
 * Records one error code raised for an intervention, with its own id, and converts to and from its
 * entity. Each constructor assigns the validator.
 */
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class  HistoricCodeValidationIntervention : BaseBusinessObject<HistoricCodeValidationInterventionEntity>
    {
        private short codeError;

        private int id;

        private int interventionId;

        public HistoricCodeValidationIntervention()
        {
            ValidationService = new HistoricCodeValidationInterventionValidation();
        }

        /// <summary>
        /// A null entity throws in the base constructor, which reads the entity's dates before this
        /// body runs.
        /// </summary>
        public HistoricCodeValidationIntervention(HistoricCodeValidationInterventionEntity entity) : base(entity)
        {
            ValidationService = new HistoricCodeValidationInterventionValidation();
            Id = entity.Id;
            InterventionId = entity.InterventionId;
            CodeError = entity.CodeError;
        }

        public short CodeError { get => codeError; set => Set(ref codeError, value); }

        public int Id { get => id; set => Set(ref id, value); }

        public int InterventionId { get => interventionId; set => Set(ref interventionId, value); }

        /// <summary>
        /// Copies only CodeError, Id and InterventionId. The created and updated dates held by the
        /// base are not copied into the entity.
        /// </summary>
        public override HistoricCodeValidationInterventionEntity CreateEntity()
        {
            return new HistoricCodeValidationInterventionEntity()
            {
                CodeError = CodeError,
                Id = Id,
                InterventionId = InterventionId,
            };
        }
    }
}
