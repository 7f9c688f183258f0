/*
 * Checks a TimeZoneEntity's name and coordinates through the ValidationService base class. It
 * calls Clear once, runs three helpers with clearDictionary false, and returns IsValid. Name is
 * required and at most 100 characters.
 */
using LORMEVEX.BusinessObject.Validation.Resources;
using LORMEVEX.Entities;
using DaldeZo.Library.Validation;

namespace LORMEVEX.BusinessObject.Validation;

public class TimeZoneValidation : ValidationService<TimeZoneEntity>
{
    public override bool Validate(TimeZoneEntity itemToValidate)
    {
        Clear();
        ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
        ValidateLatitude(itemToValidate.Latitude, nameof(itemToValidate.Latitude), false);
        ValidateLongitude(itemToValidate.Longitude, nameof(itemToValidate.Longitude), false);
        return IsValid;
    }

    private void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateStringRequired(itemToValidate, propertyName, TimeZoneValidationResource.Name_Required))
        {
            _ = ValidateStringLength(itemToValidate, 100, propertyName, TimeZoneValidationResource.Name_Length);
        }
    }

    private void ValidateLatitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        // The lower bound of -90 is checked only when ValidateDecimalUpper returns true, and both
        // calls report Latitude_Required. Longitude below does the same with 180 and -180. These
        // use the Upper/Lower helpers rather than the Max/Min ones that LocationValidation calls.
        if (ValidateDecimalUpper(itemToValidate, 90m, propertyName, TimeZoneValidationResource.Latitude_Required))
        {
            _ = ValidateDecimalLower(itemToValidate, -90m, propertyName, TimeZoneValidationResource.Latitude_Required);
        }
    }

    private void ValidateLongitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateDecimalUpper(itemToValidate, 180m, propertyName, TimeZoneValidationResource.Longitude_Required))
        {
            _ = ValidateDecimalLower(itemToValidate, -180m, propertyName, TimeZoneValidationResource.Longitude_Required);
        }
    }
}
