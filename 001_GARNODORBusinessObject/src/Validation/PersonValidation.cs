/*
 * Validates a person entity field by field and returns IsValid after every check has run. Validate
 * clears earlier results once, then passes false to each helper's clear flag. Name, first name,
 * email and company are required and then length-limited only if present, while the phone numbers,
 * intervention zone and the two addresses are optional with only a length limit.
 */
using DaldeZo.Library.Validation;
using GARNODOR.Entities;
using GARNODOR.BusinessObject.Validation.Resources;

namespace GARNODOR.BusinessObject.Validation
{
    public class PersonValidation : ValidationService<PersonEntity>
    {
        public override bool Validate(PersonEntity itemToValidate)
        {
            this.Clear();
            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidateFirstName(itemToValidate.FirstName, nameof(itemToValidate.FirstName), false);
            ValidateEmail(itemToValidate.Email, nameof(itemToValidate.Email), false);
            ValidateCompany(itemToValidate.Company, nameof(itemToValidate.Company), false);
            // The same phone check runs on both numbers, each keyed by its own property name, so
            // errors on the primary and secondary numbers stay apart.
            ValidatePhoneNumber(itemToValidate.PrimaryPhoneNumber, nameof(itemToValidate.PrimaryPhoneNumber), false);
            ValidatePhoneNumber(itemToValidate.SecondaryPhoneNumber, nameof(itemToValidate.SecondaryPhoneNumber), false);
            ValidateInterventionZone(itemToValidate.InterventionZone,nameof(itemToValidate.InterventionZone),false);
            ValidateHeadOfficeAdress(itemToValidate.HeadOfficeAdress, nameof(itemToValidate.HeadOfficeAdress), false);
            ValidateDeliveryAdress(itemToValidate.DeliveryAdress, nameof(itemToValidate.DeliveryAdress), false);
            return IsValid;
        }

        /// <summary>
        /// Company must be present and then no longer than 50 characters; the length check is
        /// skipped when the required check fails, so a missing company gives one error.
        /// </summary>
        private void ValidateCompany(string itemToValidate, string propertyName,bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate,propertyName,PersonValidationResource.Company_Required))
            {
                ValidateStringLength(itemToValidate,50,propertyName,PersonValidationResource.Company_Length);
            }
        }
        /// <summary>
        /// The delivery address, head office address and intervention zone share a 100-character
        /// limit and have no required check.
        /// </summary>
        private void ValidateDeliveryAdress(string itemToValidate,string propertyName,bool clearDictonary = true)
        {
            ClearDictionary(clearDictonary);
            ValidateStringLength(itemToValidate,100,propertyName,PersonValidationResource.DeliveryAdress_TooLong);
        }

        /// <summary>
        /// Email is checked only for presence and a 100-character limit; its format is not checked
        /// here.
        /// </summary>
        private void ValidateEmail(string itemToValidate,string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, PersonValidationResource.Email_Required))
            {
                ValidateStringLength(itemToValidate, 100, propertyName, PersonValidationResource.Email_Length);
            }
        }

        /// <summary>
        /// First name follows the same required-then-50-characters rule as name and company.
        /// </summary>
        private void ValidateFirstName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, PersonValidationResource.FirstName_Required))
            {
                ValidateStringLength(itemToValidate, 50, propertyName, PersonValidationResource.FirstName_Length);
            }
          
        }

        private void ValidateHeadOfficeAdress(string itemToValidate,string propertyName, bool clearDictonary = true)
        {
            ClearDictionary(clearDictonary);
            ValidateStringLength(itemToValidate, 100, propertyName, PersonValidationResource.HeadOfficeAdress_TooLong);
        }

        private void ValidateInterventionZone(string itemToValidate, string propertyName, bool clearDictonary = true)
        {
            ClearDictionary(clearDictonary);
            ValidateStringLength(itemToValidate, 100, propertyName, PersonValidationResource.InterventionZone_TooLong);
        }

        /// <summary>
        /// Name must be present and then no longer than 50 characters, giving at most one error.
        /// </summary>
        private void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, PersonValidationResource.Name_Required))
            {
                ValidateStringLength(itemToValidate, 50, propertyName, PersonValidationResource.Name_Length);
            }
        }

        /// <summary>
        /// Uses the same 15-character limit as the phone numbers checked in InterventionValidation.
        /// </summary>
        private void ValidatePhoneNumber(string itemToValidate, string propertyName, bool clearDictonary = true)
        {
            ClearDictionary(clearDictonary);
            ValidateStringLength(itemToValidate, 15, propertyName, PersonValidationResource.PhoneNumber_TooLong);
        }
    }
}
