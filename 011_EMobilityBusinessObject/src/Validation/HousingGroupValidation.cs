/*
 * Checks a housing group entity field by field: the name is required, the other text fields have
 * only length caps, and the housing type id has a lower bound of 0. Validate clears once, runs all
 * nine checks with false and returns IsValid. Any check can also run on its own, where the flag
 * defaults to true. The caps are 50 for name and default version, 100 for description, 255 for
 * url, login, password and api key, and 1000 for additional data.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingGroupValidation : ValidationService<HousingGroupEntity>
    {
        public override bool Validate(HousingGroupEntity itemToValidate)
        {
            Clear();

            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidateDescription(itemToValidate.Description, nameof(itemToValidate.Description), false);
            ValidateVersion(itemToValidate.DefaultVersion, nameof(itemToValidate.DefaultVersion), false);
            ValidateUrl(itemToValidate.Url, nameof(itemToValidate.Url), false);
            ValidateLogin(itemToValidate.Login, nameof(itemToValidate.Login), false);
            ValidatePassword(itemToValidate.Password, nameof(itemToValidate.Password), false);
            ValidateApiKey(itemToValidate.ApiKey, nameof(itemToValidate.ApiKey), false);
            ValidateAdditionalData(itemToValidate.AdditionalData, nameof(itemToValidate.AdditionalData), false);
            // The id value is checked, but the error is keyed under the HousingType name.
            ValidateHousingType(itemToValidate.HousingTypeId, nameof(itemToValidate.HousingType), false);

            return IsValid;
        }

        public void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Length is tested only after the required test succeeds, so an empty name yields one
            // message.
            if (ValidateStringRequired(itemToValidate, propertyName, HousingGroupResource.Name_Required))
                ValidateStringLength(itemToValidate, 50, propertyName, HousingGroupResource.Name_Length);
        }


        /// <summary>
        /// Optional field: there is no required test, only the 100-character cap.
        /// </summary>
        public void ValidateDescription(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 100, propertyName, HousingGroupResource.Description_Length);
        }

        public void ValidateVersion(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 50, propertyName, HousingGroupResource.Version_Length);
        }

        public void ValidateUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 255, propertyName, HousingGroupResource.Url_Length);
        }

        public void ValidateLogin(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 255, propertyName, HousingGroupResource.Login_Length);
        }

        public void ValidatePassword(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 255, propertyName, HousingGroupResource.Password_Length);
        }

        public void ValidateApiKey(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 255, propertyName, HousingGroupResource.ApiKey_Length);
        }

        public void ValidateAdditionalData(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // The largest cap in this class is 1000 characters, which is well above the 255 used
            // for the credential-style fields.
            ValidateStringLength(itemToValidate, 1000, propertyName, HousingGroupResource.AdditionalData_Length);
        }

        public void ValidateHousingType(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // A short is passed to the integer minimum helper, with 0 as the bound.
            ValidateIntMin(itemToValidate, 0, propertyName, HousingGroupResource.HousingType_Required);
        }
    }
}
