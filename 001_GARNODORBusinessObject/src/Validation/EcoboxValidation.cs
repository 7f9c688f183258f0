/*
 * Validates an ecobox by its Name alone: it must be present and, only then, have a length of at
 * most 200.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class EcoboxValidation : ValidationService<EcoboxEntity>
  {
    public override bool Validate(EcoboxEntity itemToValidate)
    {
      Clear();

      ValidateName(itemToValidate.Name, nameof(itemToValidate.Name));

      return IsValid;
    }

    private void ValidateName(string itemToValidate, string propertyName)
    {
      // This helper has no clearDictionary flag and does not call ClearDictionary.
      if (ValidateStringRequired(itemToValidate, propertyName, EcoboxValidationResource.Name_Required))
      {
        ValidateStringLength(itemToValidate, 200, propertyName, EcoboxValidationResource.Name_Length);
      }
    }
  }
}
