/*
 * Validates a damage report: a start date is required, the intervention id and status are
 * bound-checked, and the photo must be present and under a size limit. The class has no access
 * modifier, so it is internal to its assembly. Validate clears earlier results, runs the checks in
 * order and returns IsValid.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject.Validation
{
    class ReportDamageValidation : ValidationService<ReportDamageEntity>
    {
        public override bool Validate(ReportDamageEntity itemToValidate)
        {
            this.Clear();
            ValidateStartDate(itemToValidate);
            ValidateInterventionId(itemToValidate.InterventionId, nameof(itemToValidate.InterventionId));
            ValidateStatus(itemToValidate.Status, nameof(itemToValidate.Status));
            // The limit is 2^31 - 1 = 2147483647; a photo passes only if it is non-null and its
            // Length is below that, so a null photo also adds Photo_tooLong.
            if (!ValidateSizeByteArray(itemToValidate.Photo, Math.Pow(2, 31) - 1)) AddError(nameof(itemToValidate.Photo), ReportDamageValidationResource.Photo_tooLong);
            return IsValid;
        }

        private void ValidateInterventionId(int itemToValidate, string propertyName)
        {
            ValidateIntLower(itemToValidate, 0, propertyName, ReportDamageValidationResource.InterventionId_Required);
        }

        /// <summary>
        /// Returns false for a null array instead of reading Length; the caller adds the error.
        /// </summary>
        private bool ValidateSizeByteArray(byte[] photo,double maxLength)
        {
            return photo != null && photo.Length < maxLength;
        }

        private void ValidateStartDate(ReportDamageEntity itemToValidate)
        {
            ValidateDateRequired(itemToValidate.StartDate, nameof(itemToValidate.StartDate), ReportDamageValidationResource.StartDate_Required);
        }

        /// <summary>
        /// Status is bounded below by UNKNOWN and above by INVALIDATE, each bound reporting
        /// Status_Required.
        /// </summary>
        private void ValidateStatus(StatusDamageReport itemToValidate,string propertyName)
        {
            ValidateByteLower((byte)itemToValidate, Convert.ToByte(StatusDamageReport.UNKNOWN), propertyName, ReportDamageValidationResource.Status_Required);
            ValidateByteUpper((byte)itemToValidate, Convert.ToByte(StatusDamageReport.INVALIDATE), propertyName, ReportDamageValidationResource.Status_Required);
        }
    }
}
