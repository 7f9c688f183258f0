/*
 * Checks a booking entity: the booking code is required and at most 50 characters, the external
 * code is optional but also capped at 50, and an end date, when present, is compared with the
 * start date. Validate clears once and runs the field checks with false. The two AddError helpers
 * record problems found elsewhere, such as a missing housing or booking, against a given property.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Booking;
using DaldeZo.Library.Validation;
using System;

namespace EMobility.BusinessObject.Validation
{
    public class BookingValidation : ValidationService<BookingEntity>
    {
        public override bool Validate(BookingEntity itemToValidate)
        {
            Clear();

            ValidateBookingCode(itemToValidate.BookingCode, nameof(itemToValidate.BookingCode), false);
            ValidateExternalBookingCode(itemToValidate.ExternalId, nameof(itemToValidate.ExternalId), false);
            ValidateEndDate(itemToValidate.EndDate, itemToValidate.StartDate, nameof(itemToValidate.EndDate), false);

            return IsValid;
        }

        public void ValidateBookingCode(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Length is checked only after the required test passes, so a code that fails that
            // test gets only the required message.
            if (ValidateStringRequired(itemToValidate, propertyName, BookingResource.BookingCode_Required))
                ValidateStringLength(itemToValidate, 50, propertyName, BookingResource.BookingCode_Length);
        }

        public void ValidateExternalBookingCode(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 50, propertyName, BookingResource.ExternalBookingCode_Length);
        }

        public void ValidateEndDate(DateTime? itemToValidate, DateTime startDate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // A missing end date is accepted; only a date that is set goes through the ordering
            // check against the start date.
            if (itemToValidate.HasValue)
                ValidateDateUlterior(startDate, itemToValidate.Value, propertyName, BookingResource.EndDate_Ulterior);
        }

        public void AddErrorHousingNotExist(string propertyName) => AddError(propertyName, BookingResource.Housing_NotExist);
        /// <summary>
        /// The message template receives the housing number and the booking code as its two format
        /// arguments, in that order.
        /// </summary>
        public void AddErrorBookingNotExist(string propertyName, string housingNumber, string bookingCode) =>
            AddError(propertyName, string.Format(BookingResource.Booking_NotExist, housingNumber, bookingCode));
    }
}
