using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class MotorcycleValidation : ValidationService<MotorcycleEntity>
    {
        /// <inheritdoc />
        public override bool Validate(MotorcycleEntity itemToValidate)
        {
            Clear();
            // Only the previous errors are cleared, so every MotorcycleEntity passes.
            return IsValid;
        }
    }
}
