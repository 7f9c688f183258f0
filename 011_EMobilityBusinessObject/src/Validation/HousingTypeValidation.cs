/*
 * Checks a housing type entity with a single rule: the message password is at most 50 characters.
 * Validate clears once, runs that check with false and returns IsValid.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingTypeValidation : ValidationService<HousingTypeEntity>
    {
        public override bool Validate(HousingTypeEntity itemToValidate)
        {
            Clear();

            ValidateMessagePassword(itemToValidate.MessagePassword, nameof(itemToValidate.MessagePassword), false);

            return IsValid;
        }

        public void ValidateMessagePassword(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 50, propertyName, HousingTypeResource.MessagePassword_Length);
        }
    }
}
