/*
 * Validates a material entity with no field rules: Validate only clears earlier results and
 * returns IsValid.
 */
using GARNODOR.BusinessObject.Resources;
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
    public class MaterialValidation : ValidationService<MaterialEntity>
    {
        public override bool Validate(MaterialEntity itemToValidate)
        {
            this.Clear();
            return IsValid;
        }
    }
}
