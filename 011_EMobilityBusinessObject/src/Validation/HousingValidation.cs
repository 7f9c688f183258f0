/*
 * Checks a housing entity: the number is required with a 100-character cap, the phone and version
 * have only caps of 20 and 50, and the housing group and PantheonCustomerId values each have a
 * lower bound of 0. Validate clears once, runs all five checks with false and returns IsValid.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingValidation : ValidationService<HousingEntity>
    {
        public override bool Validate(HousingEntity itemToValidate)
        {
            Clear();

            ValidateNumber(itemToValidate.Number, nameof(itemToValidate.Number), false);
            ValidatePhone(itemToValidate.Phone, nameof(itemToValidate.Phone), false);
            ValidateVersion(itemToValidate.Version, nameof(itemToValidate.Version), false);
            // Unlike the other validators here, the group error is keyed under the id property
            // name HousingGroupId rather than a navigation name.
            ValidateHousingGroup(itemToValidate.HousingGroupId, nameof(itemToValidate.HousingGroupId), false);
            ValidatePantheonCustomerId(itemToValidate.PantheonCustomerId, nameof(itemToValidate.PantheonCustomerId), false);

            return IsValid;
        }

        public void ValidateNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Length is tested only after the required test succeeds.
            if (ValidateStringRequired(itemToValidate, propertyName, HousingResource.Number_Required))
                ValidateStringLength(itemToValidate, 100, propertyName, HousingResource.Number_Length);
        }

        public void ValidatePhone(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 20, propertyName, HousingResource.Phone_Length);
        }

        public void ValidateVersion(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 50, propertyName, HousingResource.Version_Length);
        }

        public void ValidateHousingGroup(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, 0, propertyName, HousingResource.HousingGroup_Required);
        }

        public void ValidatePantheonCustomerId(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Both id checks pass a short to the integer minimum helper against 0.
            ValidateIntMin(itemToValidate, 0, propertyName, HousingResource.PantheonCustomer_Required);
        }
    }
}
