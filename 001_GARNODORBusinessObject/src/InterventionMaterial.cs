/*
 * Wraps an intervention material row as a business object that pairs it with a Material and a
 * PhoneOperator object. The constructor reads the scalar values from the entity but takes the
 * material and the operator as separate objects. The Material and PhoneOperator setters keep
 * private id fields in step with those objects. CreateEntity builds a new entity from the current
 * state and takes its foreign keys from those id fields.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject
{
    public class InterventionMaterial : BaseBusinessObject<InterventionMaterialEntity>
    {
        private string number;
        private HousingTypeEntityEnum? housingType;
        private int interventionId;
        private bool isReference;
        private Material material;
        /// <summary>
        /// Written only by the Material setter: the material's Id, or 0 once the material is set to
        /// null.
        /// </summary>
        private int materialId;
        private PhoneOperator phoneOperator;
        /// <summary>
        /// Written only by the PhoneOperator setter, so it stays null when the operator came in
        /// through the constructor.
        /// </summary>
        private int? phoneOperatorId;
        private BadgeReaderType? badgeReaderType;
        private string serialNumber;

        public InterventionMaterial()
        {
            ValidationService = new InterventionMaterialValidation();
        }

        public InterventionMaterial(InterventionMaterialEntity entity, Material material, PhoneOperator phoneOperator) : base(entity)
        {
            ValidationService = new InterventionMaterialValidation();
            Number = entity.Number;
            InterventionId = entity.InterventionId;
            // Goes through the setter so materialId follows material.Id; entity.MaterialId itself
            // is never read.
            Material = material;
            // Writes the field directly, so the setter does not run and phoneOperatorId stays
            // null; CreateEntity's fallback to PhoneOperator?.Id covers this path.
            this.phoneOperator = phoneOperator;
            IsReference = entity.IsReference;
            BadgeReaderType = entity.BadgeReaderType;
            HousingType = entity.HousingType;
            SerialNumber = entity.SerialNumber;
        }

        public BadgeReaderType? BadgeReaderType { get => badgeReaderType; set => this.Set(ref badgeReaderType, value); }
        public HousingTypeEntityEnum? HousingType { get => housingType; set => this.Set(ref housingType, value); }
        public int InterventionId { get => interventionId; set => this.Set(ref interventionId, value); }
        public bool IsReference { get => isReference; set => this.Set(ref isReference, value); }
        public Material Material
        {
            get => material;
            set
            {
                if (this.Set(ref material, value))
                {
                    materialId = value == null ? 0 : value.Id;
                }
            }
        }
        public PhoneOperator PhoneOperator
        {
            get => phoneOperator; set
            {
                // Clearing the operator stores null, so CreateEntity writes no operator key.
                if (this.Set(ref phoneOperator, value))
                {
                    phoneOperatorId = value?.Id;
                }
            }
        }
        /// <summary>
        /// The null-to-empty replacement runs only when Set returns true, and then writes the field
        /// again. For example, setting null over "A" leaves "".
        /// </summary>
        public string SerialNumber { get => serialNumber; set { if (this.Set(ref serialNumber, value)) serialNumber = value == null ? string.Empty : value; } }
        public string Number { get => number;  set => this.Set(ref number, value); }

        public override InterventionMaterialEntity CreateEntity()
        {
            var entity = new InterventionMaterialEntity()
            {
                Number = Number,
                InterventionId = InterventionId,
                MaterialId = materialId,
                PhoneOperatorId = phoneOperatorId ?? PhoneOperator?.Id,
                IsReference = IsReference,
                BadgeReaderType = BadgeReaderType,
                HousingType = housingType,
                SerialNumber = serialNumber ?? string.Empty
            };
            return entity;
        }
    }
}
