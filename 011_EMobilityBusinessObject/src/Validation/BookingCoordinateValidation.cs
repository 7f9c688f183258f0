/*
 * Checks a booking coordinate entity: latitude and longitude must lie within their degree ranges,
 * the radius has a lower bound of 0 and the booking id a lower bound of 0. Validate calls Clear
 * once, then passes false to each field check instead of the default true, and returns IsValid.
 * The public field methods can also be called one at a time.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Booking;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class BookingCoordinateValidation : ValidationService<BookingCoordinateEntity>
    {
        public override bool Validate(BookingCoordinateEntity itemToValidate)
        {
            Clear();

            ValidateLatitude(itemToValidate.Latitude, nameof(itemToValidate.Latitude), false);
            ValidateLongitude(itemToValidate.Longitude, nameof(itemToValidate.Longitude), false);
            ValidateRadius(itemToValidate.Radius, nameof(itemToValidate.Radius), false);
            // The id value is checked, but the error is keyed under the Booking name.
            ValidateBooking(itemToValidate.BookingId, nameof(itemToValidate.Booking), false);

            return IsValid;
        }

        public void ValidateLatitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // The maximum is tested only when the minimum passes. For example, -100 fails the
            // minimum check and never reaches the maximum check, while 100 passes the minimum and
            // is caught by the maximum.
            if (ValidateDecimalMin(itemToValidate, -90, propertyName, BookingCoordinateResource.Latitude_Invalid))
                ValidateDecimalMax(itemToValidate, 90, propertyName, BookingCoordinateResource.Latitude_Invalid);
        }

        public void ValidateLongitude(decimal itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (ValidateDecimalMin(itemToValidate, -180, propertyName, BookingCoordinateResource.Longitude_Invalid))
                ValidateDecimalMax(itemToValidate, 180, propertyName, BookingCoordinateResource.Longitude_Invalid);
        }

        public void ValidateRadius(decimal itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateDecimalMin(itemToValidate, 0, propertyName, BookingCoordinateResource.Radius_Required);
        }

        public void ValidateBooking(int bookingId, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(bookingId, 0, propertyName, BookingCoordinateResource.Booking_Required);
        }
    }
}
