/*
 * Business object for a motorcycle that adds no fields of its own. Both constructors install the
 * motorcycle validator, and CreateEntity sends back only the base creation and update dates.
 */
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    public class Motorcycle : BaseBusinessObject<MotorcycleEntity>
    {
        #region Constructor

        public Motorcycle() : base()
        {
            ValidationService = new MotorcycleValidation();
        }

        public Motorcycle(MotorcycleEntity entity) : base(entity)
        {
            ValidationService = new MotorcycleValidation();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The entity carries only CreatedDate and UpdatedDate, since this class defines no other
        /// properties.
        /// </summary>
        public override MotorcycleEntity CreateEntity()
        {
            return new MotorcycleEntity
            {
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        #endregion
    }
}
