/*
 * Checks an intervention material entity field by field and reports whether it passed, using the
 * validation helpers it inherits from ValidationService. Validate clears earlier results first,
 * then runs five checks in a fixed order, each recording its own error against the property name
 * it receives, and returns IsValid once all have run. The nullable fields (phone operator id,
 * badge reader type, housing type) are checked only when set, while the identification number must
 * be present.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using EMobility.Entities;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject.Validation
{
    public class InterventionMaterialValidation : ValidationService<InterventionMaterialEntity>
    {

        /// <summary>
        /// Every check runs even after one fails, so a single call collects all errors for the
        /// entity; Clear comes first so results from a previous call on this instance do not carry
        /// into this one.
        /// </summary>
        public override bool Validate(InterventionMaterialEntity itemToValidate)
        {
            this.Clear();
            ValideIdentificationNumber(itemToValidate.Number, nameof(itemToValidate.Number));
            ValidatePhoneOperatorId(itemToValidate.PhoneOperatorId, nameof(itemToValidate.PhoneOperatorId));
            ValidateBadgeReaderType(itemToValidate.BadgeReaderType, nameof(itemToValidate.BadgeReaderType));
            ValidateHousingType(itemToValidate.HousingType, nameof(itemToValidate.HousingType));
            ValideSerialNumber(itemToValidate.SerialNumber, nameof(itemToValidate.SerialNumber));
            return IsValid;
        }

        /// <summary>
        /// The serial number is optional here: only its length is checked against 40, with no
        /// required check.
        /// </summary>
        private void ValideSerialNumber(string itemToValidate, string propertyName)
        {
            
            ValidateStringLength(itemToValidate, 40, propertyName, InterventionMaterialValidationResource.SerialNumber_Length);
        }

        /// <summary>
        /// Length is checked only when the required check returns true, so a missing number gives
        /// just the required error and not a length error as well.
        /// </summary>
        private void ValideIdentificationNumber(string itemToValidate, string propertyName)
        {
            if(ValidateStringRequired(itemToValidate, propertyName, InterventionMaterialValidationResource.IdentificationNumber_Required))
            {
                ValidateStringLength(itemToValidate, 40, propertyName, InterventionMaterialValidationResource.IdentificationNumber_Length);
            }
        }

        /// <summary>
        /// A null operator id is accepted; a set id is passed to the base helper with 0 as the
        /// bound.
        /// </summary>
        private void ValidatePhoneOperatorId(int? itemToValidate, string propertyName)
        {
            if (itemToValidate != null)
            {
                ValidateIntMin(itemToValidate.Value, 0, propertyName, InterventionMaterialValidationResource.PhoneOperator_Unbound);
            }
        }

        /// <summary>
        /// A set reader type is cast to its underlying byte and checked twice, against NONE as the
        /// lower bound and HID as the upper, both reporting the same unbound message.
        /// </summary>
        private void ValidateBadgeReaderType(BadgeReaderType? itemToValidate, string propertyName)
        {
            if (itemToValidate != null)
            {
                ValidateByteLower((byte)itemToValidate.Value, Convert.ToByte(BadgeReaderType.NONE), propertyName, InterventionMaterialValidationResource.BadgeReaderType_Unbound);
                ValidateByteUpper((byte)itemToValidate.Value, Convert.ToByte(BadgeReaderType.HID), propertyName, InterventionMaterialValidationResource.BadgeReaderType_Unbound);
            }
        }


        /// <summary>
        /// Unlike the badge reader check, the housing type goes through a single range check
        /// between REALSTICS_S and MY_SCOOT.
        /// </summary>
        private void ValidateHousingType(HousingTypeEntityEnum? itemToValidate, string propertyName)
        {
            if (itemToValidate != null)
            {
                ValidateByteRange(Convert.ToByte(itemToValidate), (byte)HousingTypeEntityEnum.REALSTICS_S, (byte)HousingTypeEntityEnum.MY_SCOOT, propertyName, InterventionMaterialValidationResource.HousingType_Unbound);
            }
        }


    }
}
