/*
 * Checks the opening and closing values of a LocationScheduleEntity with the range helpers of the
 * shared ValidationService base. Validate clears earlier results once, then runs both checks with
 * clearDictionary set to false so that errors from the first check survive the second, and finally
 * returns IsValid.
 */
using LORMEVEX.BusinessObject.Validation.Resources;
using LORMEVEX.Entities;
using DaldeZo.Library.Validation;
using System;

namespace LORMEVEX.BusinessObject.Validation
{
    public class LocationScheduleValidation : ValidationService<LocationScheduleEntity>
    {
        public override bool Validate(LocationScheduleEntity itemToValidate)
        {
            Clear();
            ValidateOpeningHour(itemToValidate.OpeningHour, nameof(LocationSchedule.OpeningHour), false);
            ValidateClosingHour(itemToValidate.ClosingHour, nameof(LocationSchedule.ClosingHour), false);
            return IsValid;
        }

        private void ValidateOpeningHour(Int16 itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // The minimum check runs only when ValidateShortMax returns true; here the lower bound
            // for the opening value is -1.
            if (ValidateShortMax(itemToValidate, (short)1440, propertyName, LocationScheduleValidationResource.OpeningHour_Required))
            {
                ValidateShortMin(itemToValidate, (short)-1, propertyName, LocationScheduleValidationResource.OpeningHour_Required);
            }            
        }

        private void ValidateClosingHour(Int16 itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Same two-step check as for the opening value, with 0 as the lower bound.
            if (ValidateShortMax(itemToValidate, (short)1440, propertyName, LocationScheduleValidationResource.ClosingHour_Required))
            {
                ValidateShortMin(itemToValidate, (short)0, propertyName, LocationScheduleValidationResource.ClosingHour_Required);
            }            
        }
    }
}
