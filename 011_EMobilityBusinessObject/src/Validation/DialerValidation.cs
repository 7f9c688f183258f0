/*
 * Checks a dialer entity: the name is required and limited to 50 characters, and the number is
 * required and limited to 100. Validate clears once and calls both field checks with false. Each
 * check tests length only after the required test passes, so a failing field yields a single
 * message.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Dialer;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class DialerValidation : ValidationService<DialerEntity>
    {
        public override bool Validate(DialerEntity itemToValidate)
        {
            Clear();

            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidateNumber(itemToValidate.Number, nameof(itemToValidate.Number), false);


            return IsValid;
        }

        public void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (ValidateStringRequired(itemToValidate, propertyName, DialerResource.Name_Required))
                ValidateStringLength(itemToValidate, 50, propertyName, DialerResource.Name_Length);
        }

        public void ValidateNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (ValidateStringRequired(itemToValidate, propertyName, DialerResource.Number_Required))
                ValidateStringLength(itemToValidate, 100, propertyName, DialerResource.Number_Length);
        }
    }
}
