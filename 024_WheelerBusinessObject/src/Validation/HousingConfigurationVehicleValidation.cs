using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class HousingConfigurationVehicleValidation : ValidationService<HousingConfigurationVehicleEntity>
    {
        /// <inheritdoc />
        public override bool Validate(HousingConfigurationVehicleEntity itemToValidate)
        {
            Clear();
            // Both ids are checked, and their errors are reported under their own id property
            // names.
            ValidateHousingConfiguration(itemToValidate.HousingConfigurationId, nameof(itemToValidate.HousingConfigurationId), false);
            ValidateVehicle(itemToValidate.VehicleId, nameof(itemToValidate.VehicleId), false);
            return IsValid;
        }

        /// <summary>
        /// Validate HousingConfiguration
        /// </summary>
        /// <param name="itemToValidate">the HousingConfiguration to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateHousingConfiguration(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The minimum passed is 0, and the message used is the required one.
            _ = ValidateIntMin(itemToValidate, 0, propertyName, Resources.HousingConfigurationVehicleResource.HousingConfiguration_Required);
        }

        /// <summary>
        /// Validate Vehicle
        /// </summary>
        /// <param name="itemToValidate">the Vehicle to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateVehicle(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // The minimum passed is 0, and the message used is the required one.
            _ = ValidateIntMin(itemToValidate, 0, propertyName, Resources.HousingConfigurationVehicleResource.Vehicle_Required);
        }
    }
}
