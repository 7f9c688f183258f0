using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class VehicleModelValidation : ValidationService<VehicleModelEntity>
    {
        /// <inheritdoc />
        public override bool Validate(VehicleModelEntity itemToValidate)
        {
            Clear();
            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            // The error is keyed as "Brand" so that it matches the Brand navigation property on
            // VehicleModel.
            ValidateBrand(itemToValidate.BrandId, "Brand", false);
            return IsValid;
        }

        /// <summary>
        /// Validate Name
        /// </summary>
        /// <param name="itemToValidate">the Name to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.VehicleModelResource.Name_Required))
            {
                // The 255 limit matches the StringLength attribute on VehicleModel.Name.
                _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.VehicleModelResource.Name_Length);
            }
        }

        /// <summary>
        /// Validate Brand
        /// </summary>
        /// <param name="itemToValidate">the Brand to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateBrand(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The short value is widened to int for the comparison with the minimum of 0.
            _ = ValidateIntMin(itemToValidate, 0, propertyName, Resources.VehicleModelResource.Brand_Required);
        }
    }
}
