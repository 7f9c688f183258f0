using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class RegistrationValidation : ValidationService<RegistrationEntity>
    {
        /// <inheritdoc />
        public override bool Validate(RegistrationEntity itemToValidate)
        {
            Clear();
            ValidateNumber(itemToValidate.Number, nameof(itemToValidate.Number), false);
            ValidateIdentificationNumber(itemToValidate.IdentificationNumber, nameof(itemToValidate.IdentificationNumber), false);
            ValidatePicture(itemToValidate.Picture, nameof(itemToValidate.Picture), false);
            // The error is keyed as "Vehicle" rather than "VehicleId", so it lines up with the
            // navigation property name.
            ValidateVehicleId(itemToValidate.VehicleId, "Vehicle", false);
            return IsValid;
        }

        /// <summary>
        /// Validate Number
        /// </summary>
        /// <param name="itemToValidate">the Number to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The length is checked only after the required check passes.
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.RegistrationResource.Number_Required))
            {
                _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.RegistrationResource.Number_Length);
            }
        }

        /// <summary>
        /// Validate IdentificationNumber
        /// </summary>
        /// <param name="itemToValidate">the IdentificationNumber to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateIdentificationNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.RegistrationResource.IdentificationNumber_Required))
            {
                _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.RegistrationResource.IdentificationNumber_Length);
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
            // A null picture is allowed; the limit is 153600 bytes, so 153601 bytes fails.
            if (itemToValidate != null && itemToValidate.Length > 153600)
            {
                AddError(propertyName, Resources.RegistrationResource.Picture_Length);
            }
        }

        /// <summary>
        /// Validate VehicleId
        /// </summary>
        /// <param name="itemToValidate">the VehicleId to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateVehicleId(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The minimum passed is 0, and the message used is the required one.
            _ = ValidateIntMin(itemToValidate, 0, propertyName, Resources.RegistrationResource.Vehicle_Required);
        }
    }
}
