using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class CarValidation : ValidationService<CarEntity>
    {
        /// <inheritdoc />
        public override bool Validate(CarEntity itemToValidate)
        {
            Clear();
            // PlaceNumber and EnvironmentalClass are checked.
            ValidatePlaceNumber(itemToValidate.PlaceNumber, nameof(itemToValidate.PlaceNumber), false);
            ValidateEnvironmentalClass(itemToValidate.EnvironmentalClass, nameof(itemToValidate.EnvironmentalClass), false);
            return IsValid;
        }

        /// <summary>
        /// Validate PlaceNumber
        /// </summary>
        /// <param name="itemToValidate">the PlaceNumber to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidatePlaceNumber(byte itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The minimum is 1, so a place number of 0 adds an error.
            _ = ValidateIntMin(itemToValidate, 1, propertyName, Resources.CarResource.PlaceNumber_Length);
        }

        /// <summary>
        /// Validate EnvironmentalClass
        /// </summary>
        /// <param name="itemToValidate">the EnvironmentalClass to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateEnvironmentalClass(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // There is no required check, so only the maximum length of 255 applies.
            _ = ValidateStringLength(itemToValidate, 255, propertyName, Resources.CarResource.EnvironmentalClass_Length);
        }
    }
}
