/*
 * Validates a customer URL entity: Url is required and, only when present, limited to 255
 * characters, matching the attributes on CustomerUrl.
 */
using DaldeZo.Library.Validation;
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;

namespace Pantheon.BusinessObject.Validation;

public class CustomerUrlValidation : ValidationService<CustomerUrlEntity>
{
    public override bool Validate(CustomerUrlEntity itemToValidate)
    {
        Clear();

        ValidateUrl(itemToValidate.Url, nameof(itemToValidate.Url), false);

        return IsValid;
    }

    private void ValidateUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);

        // The length check is skipped when the required check fails, so a missing URL yields a
        // single error.
        if (ValidateStringRequired(itemToValidate, propertyName, CustomerUrlResource.Url_Required))
        {
            ValidateStringLength(itemToValidate, 255, propertyName, CustomerUrlResource.Url_Length);
        }
    }
}
