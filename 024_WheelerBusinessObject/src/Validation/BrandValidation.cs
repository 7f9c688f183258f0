using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class BrandValidation : ValidationService<BrandEntity>
    {
        /// <inheritdoc />
        public override bool Validate(BrandEntity itemToValidate)
        {
            Clear();
            // Passing false keeps the errors already collected, so the checks accumulate after the
            // single Clear.
            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidatePicture(itemToValidate.Picture, nameof(itemToValidate.Picture), false);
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
            // The length is checked only when a value is present, which avoids a second error for
            // an empty name.
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.BrandResource.Name_Required))
            {
                _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.BrandResource.Name_Length);
            }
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
            // A null picture is allowed; the limit is 20480 bytes, so 20481 bytes fails.
            if (itemToValidate != null && itemToValidate.Length > 20480)
            {
                AddError(propertyName, Resources.BrandResource.Picture_Length);
            }
        }
    }
}
