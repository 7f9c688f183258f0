/*
 * Validates a person's badge number, which must be present and, only if it is, at most 16
 * characters, so a missing badge yields a single required error.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
    public class PersonBadgeNumberValidation : ValidationService<PersonBadgeNumberEntity>
    {

        /// <summary>
        /// Clear runs first and false is passed for clearDictonary, so the helper's ClearDictionary
        /// call does not get true after that Clear.
        /// </summary>
        public override bool Validate(PersonBadgeNumberEntity itemToValidate)
        {
            this.Clear();
            ValidateBadgeNumber(itemToValidate.BadgeNumber, nameof(itemToValidate.BadgeNumber), false);
            return IsValid;
        }

        private void ValidateBadgeNumber(string itemToValidate, string propertyName, bool clearDictonary = true)
        {
            ClearDictionary(clearDictonary);
            if (ValidateStringRequired(itemToValidate, propertyName, PersonBadgeNumberValidationResource.BadgeNumber_Required))
            {
                ValidateStringLength(itemToValidate, 16, propertyName, PersonBadgeNumberValidationResource.BadgeNumber_TooLong);
            }
            
        }

    }
}
