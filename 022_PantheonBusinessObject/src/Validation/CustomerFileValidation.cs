/*
 * Validates a customer file entity with one rule: Content must not be null, so an empty byte array
 * still passes.
 */
using DaldeZo.Library.Validation;
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;

namespace Pantheon.BusinessObject.Validation;

public class CustomerFileValidation : ValidationService<CustomerFileEntity>
{
    public override bool Validate(CustomerFileEntity itemToValidate)
    {
        Clear();

        // Passing false keeps ValidateContent from clearing again after Clear has just reset the
        // state.
        ValidateContent(itemToValidate.Content, nameof(itemToValidate.Content), false);

        return IsValid;
    }

    private void ValidateContent(byte[] itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);

        if (itemToValidate == null)
        {
            AddError(propertyName, CustomerFileResource.Content_Required);
        }
    }
}
