/*
 * Checks a housing version entity: the four version parts have a lower bound of -1, the changelog
 * is capped at 500 characters, and the housing type id has a lower bound of 0. Validate does not
 * call ValidateFile, so file content is checked only when a caller invokes that method separately.
 * AddErrorVersionSuperior also records an error that is detected outside this class.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingVersionValidation : ValidationService<HousingVersionEntity>
    {
        public override bool Validate(HousingVersionEntity itemToValidate)
        {
            Clear();
            ValidateVersion(itemToValidate.VersionA, nameof(itemToValidate.VersionA), false);
            ValidateVersion(itemToValidate.VersionB, nameof(itemToValidate.VersionB), false);
            ValidateVersion(itemToValidate.VersionC, nameof(itemToValidate.VersionC), false);
            ValidateVersion(itemToValidate.VersionD, nameof(itemToValidate.VersionD), false);
            ValidateChangelog(itemToValidate.Changelog, nameof(itemToValidate.Changelog), false);
            // The id is checked, but the error is keyed under the HousingType name.
            ValidateHousingType(itemToValidate.HousingTypeId, nameof(itemToValidate.HousingType), false);

            return IsValid;
        }

        public void ValidateFile(byte[] itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // A null array and an empty array are treated alike and both add File_Required under
            // the given name. For example, new byte[0] fails, while a one-byte array passes.
            if (itemToValidate == null || itemToValidate.Length == 0)
                AddError(propertyName, HousingVersionResource.File_Required);
        }

        public void ValidateChangelog(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 500, propertyName, HousingVersionResource.Changelog_Length);
        }

        public void ValidateVersion(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, -1, propertyName, HousingVersionResource.Version_Length);
        }


        public void ValidateHousingType(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, 0, propertyName, HousingVersionResource.HousingType_Required);
        }

        public void AddErrorVersionSuperior(string propertyName) => AddError(propertyName, HousingVersionResource.Version_Superior);
    }
}
