/*
 * Checks a housing structure entity: each of the four FromVersion parts has a lower bound of -1,
 * and the housing type id has a lower bound of 0. ValidateVersion has two overloads, one for short
 * and one for short?, and the compiler picks one for each field from its declared type.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingStructureValidation : ValidationService<HousingStructureEntity>
    {
        public override bool Validate(HousingStructureEntity itemToValidate)
        {
            Clear();

            ValidateVersion(itemToValidate.FromVersionA, nameof(itemToValidate.FromVersionA), false);
            ValidateVersion(itemToValidate.FromVersionB, nameof(itemToValidate.FromVersionB), false);
            ValidateVersion(itemToValidate.FromVersionC, nameof(itemToValidate.FromVersionC), false);
            ValidateVersion(itemToValidate.FromVersionD, nameof(itemToValidate.FromVersionD), false);
            // The id is checked, but the error is keyed under the HousingType name.
            ValidateHousingType(itemToValidate.HousingTypeId, nameof(itemToValidate.HousingType), false);

            return IsValid;
        }

        public void ValidateVersion(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, -1, propertyName, HousingStructureResource.Version_Length);
        }

        public void ValidateVersion(short? itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // A null version part is accepted with no check; only a value that is present is
            // compared against -1.
            if (itemToValidate.HasValue) 
                ValidateIntMin(itemToValidate.Value, -1, propertyName, HousingStructureResource.Version_Length);
        }


        public void ValidateHousingType(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, 0, propertyName, HousingStructureResource.HousingType_Required);
        }
    }
}
