using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class VehicleValidation : ValidationService<VehicleEntity>
    {
        /// <inheritdoc />
        public override bool Validate(VehicleEntity itemToValidate)
        {
            Clear();
            ValidateCommercialName(itemToValidate.CommercialName, nameof(itemToValidate.CommercialName), false);
            ValidateCommercialDesignation(itemToValidate.CommercialDesignation, nameof(itemToValidate.CommercialDesignation), false);
            ValidateNationalIdentificationCode(itemToValidate.NationalIdentificationCode, nameof(itemToValidate.NationalIdentificationCode), false);
            ValidateYear(itemToValidate.Year, nameof(itemToValidate.Year), false);
            ValidatePicture(itemToValidate.Picture, nameof(itemToValidate.Picture), false);
            // The error is keyed as "VehicleModel" so that it matches the navigation property
            // rather than the id.
            ValidateVehicleModel(itemToValidate.VehicleModelId, "VehicleModel", false);
            return IsValid;
        }

        /// <summary>
        /// Validate CommercialName
        /// </summary>
        /// <param name="itemToValidate">the CommercialName to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateCommercialName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The length is checked only after the required check passes, so the 255 limit applies
            // only to non-empty text.
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.VehicleResource.CommercialName_Required))
            {
                _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.VehicleResource.CommercialName_Length);
            }
        }

        /// <summary>
        /// Validate CommercialDesignation
        /// </summary>
        /// <param name="itemToValidate">the CommercialDesignation to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateCommercialDesignation(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.VehicleResource.CommercialDesignation_Required))
            {
                _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.VehicleResource.CommercialDesignation_Length);
            }
        }

        /// <summary>
        /// Validate NationalIdentificationCode
        /// </summary>
        /// <param name="itemToValidate">the NationalIdentificationCode to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateNationalIdentificationCode(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.VehicleResource.NationalIdentificationCode_Required))
            {
                _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.VehicleResource.NationalIdentificationCode_Length);
            }
        }

        /// <summary>
        /// Validate Year
        /// </summary>
        /// <param name="itemToValidate">the Year to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateYear(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // Only the minimum of 1900 is enforced here, so 2101 passes this check even though the
            // Range attribute rejects it.
            _ = ValidateIntMin(itemToValidate, 1900, propertyName, Resources.VehicleResource.Year_Length);
        }

        /// <summary>
        /// Validate Picture
        /// </summary>
        /// <param name="itemToValidate">the Picture to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidatePicture(byte[] itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // A null picture is allowed; the limit is 153600 bytes, so 153601 bytes fails.
            if (itemToValidate != null && itemToValidate.Length > 153600)
            {
                AddError(propertyName, Resources.VehicleResource.Picture_Length);
            }
        }

        /// <summary>
        /// Validate VehicleModel
        /// </summary>
        /// <param name="itemToValidate">the VehicleModel to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateVehicleModel(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The minimum passed is 0, and the message used is the required one.
            _ = ValidateIntMin(itemToValidate, 0, propertyName, Resources.VehicleResource.VehicleModel_Required);
        }
    }
}
