using GARNODOR.BusinessObject.Resources;
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
    /// <summary>
    /// There are no rules. Validate resets the errors and reports valid.
    /// </summary>
    public class PropertyHistoricValidation : ValidationService<PropertyHistoricEntity>
    {
        public override bool Validate(PropertyHistoricEntity itemToValidate)
        {
            this.Clear();
            return IsValid;
        }
    }
}
