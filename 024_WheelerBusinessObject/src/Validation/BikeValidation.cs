using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class BikeValidation : ValidationService<BikeEntity>
    {
        /// <inheritdoc />
        public override bool Validate(BikeEntity itemToValidate)
        {
            // Only the previous errors are cleared, so every BikeEntity passes.
            Clear();
            return IsValid;
        }
    }
}
