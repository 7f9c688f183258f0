/*
 * Validates a phone operator entity: the access point name is optional but limited to 50
 * characters, and the operator enum is bounded by FREE and VIRGIN. Validate clears earlier results
 * first and returns IsValid after both checks.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject.Validation
{
    public class PhoneOperatorValidation : ValidationService<PhoneOperatorEntity>
    {

        public override bool Validate(PhoneOperatorEntity itemToValidate)
        {
            this.Clear();
            ValidateAccessPointName(itemToValidate.AccessPointName, nameof(itemToValidate.AccessPointName), false);
            ValidateOperator(itemToValidate.Operator, nameof(itemToValidate.Operator));
            return IsValid;
        }

        private void ValidateAccessPointName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 50, propertyName, PhoneOperatorValidationResource.AccessPointName_Length);
        }

        /// <summary>
        /// The lower and upper checks run separately with the same Operator_Required message, so a
        /// value outside the range gets its error from whichever bound it fails.
        /// </summary>
        private void ValidateOperator(Operator itemToValidate, string propertyName)
        {
            ValidateByteLower((byte)itemToValidate, Convert.ToByte(Operator.FREE), propertyName, PhoneOperatorValidationResource.Operator_Required);
            ValidateByteUpper((byte)itemToValidate, Convert.ToByte(Operator.VIRGIN), propertyName, PhoneOperatorValidationResource.Operator_Required);
        }
    }
}
