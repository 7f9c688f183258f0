/*
 * Validates a customer group. Name is required and its length must be at most 50; Description is
 * optional and its length must be at most 200. Both checks always run, and Validate returns
 * IsValid.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class CustomerGroupValidation : ValidationService<CustomerGroupEntity>
  {
    public override bool Validate(CustomerGroupEntity itemToValidate)
    {
      Clear();

      // Validate passes false, so the helpers' ClearDictionary call receives false; when called
      // alone, the helpers default to true.
      ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
      ValidateDescription(itemToValidate.Description, nameof(itemToValidate.Description), false);

      return IsValid;
    }

    private void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
      ClearDictionary(clearDictionary);

      if (ValidateStringRequired(itemToValidate, propertyName, CustomerGroupValidationResource.Name_Required))
      {
        ValidateStringLength(itemToValidate, 50, propertyName, CustomerGroupValidationResource.Name_Length);
      }
    }
    private void ValidateDescription(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
      ClearDictionary(clearDictionary);
      // A null or empty description skips the length check, so it always passes.
      if (!string.IsNullOrEmpty(itemToValidate))
      {
        ValidateStringLength(itemToValidate, 200, propertyName, CustomerGroupValidationResource.Description_Length);
      }
    }
  }
}
