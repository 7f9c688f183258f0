using DaldeZo.Library.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject.Validation
{
    /// <summary>
    /// Validation service of Wheeler entity
    /// </summary>
    public class HousingConfigurationValidation : ValidationService<HousingConfigurationEntity>
    {
        /// <inheritdoc />
        public override bool Validate(HousingConfigurationEntity itemToValidate)
        {
            Clear();
            // Each check passes false, so all errors from the single Clear call build up across
            // the nine properties.
            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidateKilometerIdentifier(itemToValidate.KilometerIdentifier, nameof(itemToValidate.KilometerIdentifier), false);
            ValidateKilometerCalculation(itemToValidate.KilometerCalculation, nameof(itemToValidate.KilometerCalculation), false);
            ValidatePercentageEnergyLeftIdentifier(itemToValidate.PercentageEnergyLeftIdentifier, nameof(itemToValidate.PercentageEnergyLeftIdentifier), false);
            ValidatePercentageEnergyLeftCalculation(itemToValidate.PercentageEnergyLeftCalculation, nameof(itemToValidate.PercentageEnergyLeftCalculation), false);
            ValidateAutonomyEnergyLeftIdentifier(itemToValidate.AutonomyEnergyLeftIdentifier, nameof(itemToValidate.AutonomyEnergyLeftIdentifier), false);
            ValidateAutonomyEnergyLeftCalculation(itemToValidate.AutonomyEnergyLeftCalculation, nameof(itemToValidate.AutonomyEnergyLeftCalculation), false);
            ValidateEnergyIsChargingIdentifier(itemToValidate.EnergyIsChargingIdentifier, nameof(itemToValidate.EnergyIsChargingIdentifier), false);
            ValidateEnergyIsChargingCalculation(itemToValidate.EnergyIsChargingCalculation, nameof(itemToValidate.EnergyIsChargingCalculation), false);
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
            if (ValidateStringRequired(itemToValidate, propertyName, Resources.HousingConfigurationResource.Name_Required))
            {
                // Name is the only required field in this entity and is limited to 100 characters.
                _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.HousingConfigurationResource.Name_Length);
            }
        }

        /// <summary>
        /// Validate KilometerIdentifier
        /// </summary>
        /// <param name="itemToValidate">the KilometerIdentifier to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateKilometerIdentifier(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // Every identifier is optional and limited to 4 characters, while every calculation is
            // optional and limited to 100.
            _ = ValidateStringLength(itemToValidate, 4, propertyName, Resources.HousingConfigurationResource.KilometerIdentifier_Length);
        }

        /// <summary>
        /// Validate KilometerCalculation
        /// </summary>
        /// <param name="itemToValidate">the KilometerCalculation to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateKilometerCalculation(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This check limits the length only and does not inspect the content of the
            // calculation text.
            _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.HousingConfigurationResource.KilometerCalculation_Length);
        }

        /// <summary>
        /// Validate PercentageEnergyLeftIdentifier
        /// </summary>
        /// <param name="itemToValidate">the PercentageEnergyLeftIdentifier to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidatePercentageEnergyLeftIdentifier(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 4-character limit as the other identifiers.
            _ = ValidateStringLength(itemToValidate, 4, propertyName, Resources.HousingConfigurationResource.PercentageEnergyLeftIdentifier_Length);
        }

        /// <summary>
        /// Validate PercentageEnergyLeftCalculation
        /// </summary>
        /// <param name="itemToValidate">the PercentageEnergyLeftCalculation to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidatePercentageEnergyLeftCalculation(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 100-character limit as the other calculations.
            _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.HousingConfigurationResource.PercentageEnergyLeftCalculation_Length);
        }

        /// <summary>
        /// Validate AutonomyEnergyLeftIdentifier
        /// </summary>
        /// <param name="itemToValidate">the AutonomyEnergyLeftIdentifier to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateAutonomyEnergyLeftIdentifier(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 4-character limit as the other identifiers.
            _ = ValidateStringLength(itemToValidate, 4, propertyName, Resources.HousingConfigurationResource.AutonomyEnergyLeftIdentifier_Length);
        }

        /// <summary>
        /// Validate AutonomyEnergyLeftCalculation
        /// </summary>
        /// <param name="itemToValidate">the AutonomyEnergyLeftCalculation to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateAutonomyEnergyLeftCalculation(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 100-character limit as the other calculations.
            _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.HousingConfigurationResource.AutonomyEnergyLeftCalculation_Length);
        }

        /// <summary>
        /// Validate EnergyIsChargingIdentifier
        /// </summary>
        /// <param name="itemToValidate">the EnergyIsChargingIdentifier to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateEnergyIsChargingIdentifier(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 4-character limit as the other identifiers.
            _ = ValidateStringLength(itemToValidate, 4, propertyName, Resources.HousingConfigurationResource.EnergyIsChargingIdentifier_Length);
        }

        /// <summary>
        /// Validate EnergyIsChargingCalculation
        /// </summary>
        /// <param name="itemToValidate">the EnergyIsChargingCalculation to validate</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="clearDictionary">Indicates if the dictionary should be cleared.</param>
        public void ValidateEnergyIsChargingCalculation(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            // This uses the same 100-character limit as the other calculations.
            _ = ValidateStringLength(itemToValidate, 100, propertyName, Resources.HousingConfigurationResource.EnergyIsChargingCalculation_Length);
        }
    }
}
