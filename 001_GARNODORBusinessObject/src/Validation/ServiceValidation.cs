/*
 * Validates a service entity by checking only its ExTax amount, after clearing earlier results,
 * then returns IsValid.
 */
using GARNODOR.BusinessObject.Resources;
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
    public class ServiceValidation : ValidationService<ServiceEntity>
    {
        public override bool Validate(ServiceEntity itemToValidate)
        {
            this.Clear();
            ValidateExTax(itemToValidate.ExTax, nameof(itemToValidate.ExTax), false);            
            return IsValid;
        }

        /// <summary>
        /// A null amount is accepted; a set one must be below 10001, so 10000.5 passes and 10001
        /// adds ExTax_TooLong. Here the clearDictionary default is false, unlike the helpers in the
        /// other validators.
        /// </summary>
        private void ValidateExTax(float? itemToValidate,string propertyName,bool clearDictionary = false)
        {
            ClearDictionary(clearDictionary);
            if(itemToValidate != null) ValidateFloatMax(itemToValidate.Value, 10001, propertyName,ServiceValidationResource.ExTax_TooLong);

        }
        /// <summary>
        /// Applies the same rule as the copy in InterventionValidation: a value equal to the
        /// maximum counts as too large.
        /// </summary>
        private bool ValidateFloatMax(float itemToValidate, float maxValue, string propertyName, string resource)
        {
            if (itemToValidate >= maxValue)
            {
                AddError(propertyName, resource);
                return false;
            }
            return true;
        }
    }
}
