/*
 * Checks a LocationEntity field by field through the ValidationService base class and reports
 * whether it passed. Validate resets state with Clear, runs one private helper per rule and then
 * returns IsValid, so the results of every helper are gathered in a single pass. Most helpers take
 * a value, the property name used as the error key and a message from LocationValidationResource.
 * Two rules also read the location type, which changes what a ride sharing area needs.
 */
using LORMEVEX.BusinessObject.Validation.Resources;
using LORMEVEX.Entities;
using DaldeZo.Library.Validation;

namespace LORMEVEX.BusinessObject.Validation;

public class LocationValidation : ValidationService<LocationEntity>
{
    /// <summary>
    /// Clear runs once first. Each helper then gets clearDictionary false, so the default of true
    /// applies only when a helper is called on its own. No helper reads another's result, so the
    /// call order only sets the order in which checks run.
    /// </summary>
    public override bool Validate(LocationEntity itemToValidate)
    {
        Clear();
        ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
        ValidateAddress(itemToValidate.Address, nameof(itemToValidate.Address), false);
        ValidateAddressAdditionalDetails(itemToValidate.AddressAdditionalDetails, nameof(itemToValidate.AddressAdditionalDetails), false);
        ValidatePostalCode(itemToValidate.PostalCode, nameof(itemToValidate.PostalCode), false);
        ValidateCode(itemToValidate.Code, nameof(itemToValidate.Code), false);
        ValidateCity(itemToValidate.City, nameof(itemToValidate.City), false);
        ValidateLatitude(itemToValidate.Latitude, nameof(itemToValidate.Latitude), false);
        ValidateLongitude(itemToValidate.Longitude, nameof(itemToValidate.Longitude), false);
        ValidateShortName(itemToValidate.ShortName, nameof(itemToValidate.ShortName), false);

        ValidateManagerName(itemToValidate.ManagerName, nameof(itemToValidate.ManagerName), false);
        ValidateManagerPhone(itemToValidate.ManagerPhone, nameof(itemToValidate.ManagerPhone), false);
        ValidateManagerEmail(itemToValidate.ManagerEmail, nameof(itemToValidate.ManagerEmail), false);
        ValidateManagerDepartement(itemToValidate.ManagerDepartement, nameof(itemToValidate.ManagerDepartement), false);

        // This rule is recorded under the LocationType key, so its error is shown beside the type
        // rather than beside PantheonCustomerId.
        ValidateLocationTypeAndPantheonCustomerId(itemToValidate.LocationType, itemToValidate.PantheonCustomerId, nameof(itemToValidate.LocationType), false);
        // The whole entity is passed because the radius lower bound depends on LocationType.
        ValidateRadius(itemToValidate, nameof(itemToValidate.Radius), false);
        ValidateSlotNumber(itemToValidate.SlotNumber, nameof(itemToValidate.SlotNumber), false);

        return IsValid;
    }


    /// <summary>
    /// The 100-character length check runs only when ValidateStringRequired returns true, so an
    /// absent name never reaches it. Address, PostalCode and City below follow the same pattern
    /// with limits of 250, 10 and 100.
    /// </summary>
    private void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateStringRequired(itemToValidate, propertyName, LocationValidationResource.Name_Required))
        {
            _ = ValidateStringLength(itemToValidate, 100, propertyName, LocationValidationResource.Name_Length);
        }
    }

    private void ValidateAddress(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateStringRequired(itemToValidate, propertyName, LocationValidationResource.Address_Required))
        {
            _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.Address_Length);
        }
    }

    private void ValidatePostalCode(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateStringRequired(itemToValidate, propertyName, LocationValidationResource.PostalCode_Required))
        {
            _ = ValidateStringLength(itemToValidate, 10, propertyName, LocationValidationResource.PostalCode_Length);
        }
    }

    /// <summary>
    /// The lower bound of -90 is checked only when ValidateDecimalMax returns true. Both calls
    /// report Latitude_Required, so a value outside either end shows that same message.
    /// </summary>
    private void ValidateLatitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateDecimalMax(itemToValidate, 90m, propertyName, LocationValidationResource.Latitude_Required))
        {
            _ = ValidateDecimalMin(itemToValidate, -90m, propertyName, LocationValidationResource.Latitude_Required);
        }
    }

    /// <summary>
    /// Same two-step check as latitude, with bounds of 180 and -180, both reporting
    /// Longitude_Required.
    /// </summary>
    private void ValidateLongitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateDecimalMax(itemToValidate, 180m, propertyName, LocationValidationResource.Longitude_Required))
        {
            _ = ValidateDecimalMin(itemToValidate, -180m, propertyName, LocationValidationResource.Longitude_Required);
        }
    }

    /// <summary>
    /// Optional field with no required check, only a 25-character limit. The manager fields and
    /// AddressAdditionalDetails do the same with a 250-character limit.
    /// </summary>
    private void ValidateShortName(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 25, propertyName, LocationValidationResource.ShortName_Length);
    }

    private void ValidateManagerName(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.ManagerName_Length);
    }

    private void ValidateManagerPhone(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.ManagerPhone_Length);
    }

    private void ValidateManagerEmail(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.ManagerEmail_Length);
    }

    private void ValidateManagerDepartement(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.ManagerDepartement_Length);
    }

    /// <summary>
    /// Only a RideSharingArea needs a customer. With that type and a null pantheonCustomerId,
    /// Customer_Required is added. Other types accept any customer value, including none.
    /// </summary>
    private void ValidateLocationTypeAndPantheonCustomerId(LocationTypeEntityEnum itemToValidate, short? pantheonCustomerId, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (itemToValidate == LocationTypeEntityEnum.RideSharingArea && !pantheonCustomerId.HasValue) {
            AddError(propertyName, LocationValidationResource.Customer_Required);
        }
    }

    private void ValidateRadius(LocationEntity itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        // A RideSharingArea is checked against 1 to 1,000,000, while every other type is checked
        // against 0 to 1,000,000.
        int min = itemToValidate.LocationType == LocationTypeEntityEnum.RideSharingArea ? 1 : 0;
        int max = 1000000;
        // string.Format fills the message's two placeholders with the min and max chosen above, so
        // the text matches the bounds actually applied.
        _ = ValidateIntRange(itemToValidate.Radius, min, max, propertyName, string.Format(LocationValidationResource.Radius_OutOfRange, min, max));
    }

    private void ValidateSlotNumber(short? itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        // A null slot number is accepted unchecked. Only a present value is compared against 0 by
        // ValidateShortLower.
        if (itemToValidate != null)
        {
            _ = ValidateShortLower(itemToValidate.Value, 0, propertyName, LocationValidationResource.SlotNumber_OutOfRange);
        }
    }

    private void ValidateCode(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        // Code has no required check, only a 2-character limit.
        _ = ValidateStringLength(itemToValidate, 2, propertyName, LocationValidationResource.Code_Length);
    }

    private void ValidateCity(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        if (ValidateStringRequired(itemToValidate, propertyName, LocationValidationResource.City_Required))
        {
            _ = ValidateStringLength(itemToValidate, 100, propertyName, LocationValidationResource.City_Length);
        }
    }

    private void ValidateAddressAdditionalDetails(string itemToValidate, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);
        _ = ValidateStringLength(itemToValidate, 250, propertyName, LocationValidationResource.AddressAdditionalDetails_Length);
    }
}
