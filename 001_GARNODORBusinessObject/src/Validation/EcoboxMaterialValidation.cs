/*
 * Validator with no rules: Validate calls Clear, then returns IsValid.
 */
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class EcoboxMaterialValidation : ValidationService<EcoboxMaterialEntity>
  {
    public override bool Validate(EcoboxMaterialEntity itemToValidate)
    {
      Clear();

      return IsValid;
    }
  }
}
