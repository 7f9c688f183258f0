using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class ScooterValidation : ValidationService<ScooterEntity>
    {
        /// <inheritdoc />
        public override bool Validate(ScooterEntity itemToValidate)
        {
            Clear();
            // Only the previous errors are cleared, so every ScooterEntity passes.
            return IsValid;
        }
    }
}
