/*
 * Validates a customer entity field by field and returns IsValid once every rule has run. Validate
 * resets state with Clear, then calls each helper with clearDictionary set to false so that errors
 * from earlier helpers are kept. Each helper passes that flag to ClearDictionary and records
 * failures with AddError or with the library string and short checks, keyed by property name. Many
 * rules are length limits on optional text. Name and HelpCenterSubscriberUrl also have required
 * checks, and two cross-field rules compare the day-rate hours and the start tolerance against the
 * delay between bookings.
 */
using DaldeZo.Library.Validation;
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;

namespace Pantheon.BusinessObject.Validation
{
    public class CustomerValidation : ValidationService<CustomerEntity>
    {
        public override bool Validate(CustomerEntity itemToValidate)
        {
            Clear();

            ValidateName(itemToValidate.Name, nameof(itemToValidate.Name), false);
            ValidateLogo(itemToValidate.Logo, nameof(itemToValidate.Logo), false);
            // The same ValidateLogo helper serves both logos. Each error is keyed by its own
            // property name, so Logo and BackOfficeLogo fail independently.
            ValidateLogo(itemToValidate.BackOfficeLogo, nameof(itemToValidate.BackOfficeLogo), false);
            ValidateAddress(itemToValidate.Address, nameof(itemToValidate.Address), false);
            ValidateBusinessSector(itemToValidate.BusinessSector, nameof(itemToValidate.BusinessSector), false);
            ValidateComment(itemToValidate.Comment, nameof(itemToValidate.Comment), false);
            ValidateCallCenterPhone(itemToValidate.CallCenterPhone, nameof(itemToValidate.CallCenterPhone), false);
            ValidateTrainingHours(itemToValidate.TrainingHours, nameof(itemToValidate.TrainingHours), false);
            ValidateTrainingPurpose(itemToValidate.TrainingPurpose, nameof(itemToValidate.TrainingPurpose), false);
            ValidateNotificationColor(itemToValidate.NotificationColor, nameof(itemToValidate.NotificationColor), false);
            ValidateDataProtectionEmail(itemToValidate.DataProtectionEmail, nameof(itemToValidate.DataProtectionEmail), false);
            ValidateDataProtectionUrl(itemToValidate.DataProtectionUrl, nameof(itemToValidate.DataProtectionUrl), false);
            ValidateHelpCenterSubscriberUrl(itemToValidate.HelpCenterSubscriberUrl, nameof(itemToValidate.HelpCenterSubscriberUrl), false);
            ValidateAndroidAppDownloadUrl(itemToValidate.AndroidAppDownloadUrl, nameof(itemToValidate.AndroidAppDownloadUrl), false);
            ValidateIOSAppDownloadUrl(itemToValidate.IOSAppDownloadUrl, nameof(itemToValidate.IOSAppDownloadUrl), false);
            ValidateCardTagPrefix(itemToValidate.CardTagPrefix, nameof(itemToValidate.CardTagPrefix), false);
            // Start and end hours go in together because the rule compares them with each other,
            // not only against their own bounds.
            ValidateDayRates(itemToValidate.DayRateStartHour, nameof(itemToValidate.DayRateStartHour), itemToValidate.DayRateEndHour, nameof(itemToValidate.DayRateEndHour), false);
            ValidateSignal(itemToValidate.Signal, nameof(itemToValidate.Signal), false);
            // DelayBetweenBookings is checked here on its own and again below against
            // CreationStartToleranceDelay, so one set of values can produce errors from both
            // helpers.
            ValidateDelayBetweenBookings(itemToValidate.DelayBetweenBookings, nameof(itemToValidate.DelayBetweenBookings), false);
            ValidateOnDemandBookingDuration(itemToValidate.OnDemandBookingDuration, nameof(itemToValidate.OnDemandBookingDuration), false);
            ValidatePercentageEnergyLeftAlert(itemToValidate.PercentageEnergyLeftAlert, nameof(itemToValidate.PercentageEnergyLeftAlert), false);
            ValidateStartToleranceAndDelayBetweenBookings(itemToValidate.CreationStartToleranceDelay, nameof(itemToValidate.CreationStartToleranceDelay), itemToValidate.DelayBetweenBookings, nameof(itemToValidate.DelayBetweenBookings), false);
            ValidateBookingStartReminderDelay(itemToValidate.BookingStartReminderDelay, nameof(itemToValidate.BookingStartReminderDelay), false);

            return IsValid;
        }

        /// <summary>
        /// Name is checked as required first. The 50-character limit is checked only once the
        /// required check returns true, so a missing name gets a single error.
        /// </summary>
        private void ValidateName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (ValidateStringRequired(itemToValidate, propertyName, CustomerResource.Name_Required))
            {
                ValidateStringLength(itemToValidate, 50, propertyName, CustomerResource.Name_Length);
            }
        }

        /// <summary>
        /// Public, unlike the other helpers. A null logo is allowed and only arrays longer than
        /// 102400 bytes fail, so exactly 102400 bytes passes.
        /// </summary>
        public void ValidateLogo(byte[] itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (itemToValidate != null && itemToValidate.Length > 102400)
            {
                AddError(propertyName, CustomerResource.Logo_Length);
            }
        }

        /// <summary>
        /// A null signal skips both checks. Otherwise the value goes to the short min check with -1
        /// and, only if that returns true, to the max check with 6, both reporting
        /// RssiLevel_Incorrect.
        /// </summary>
        private void ValidateSignal(byte? itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (itemToValidate != null && ValidateShortMin(itemToValidate.Value, -1, propertyName, CustomerResource.RssiLevel_Incorrect))
            {
                ValidateShortMax(itemToValidate.Value, 6, propertyName, CustomerResource.RssiLevel_Incorrect);
            }
        }

        /// <summary>
        /// Same two-step pattern with bounds 14 and 7201: the max check runs only after the min
        /// check returns true, so one bad value yields at most one error.
        /// </summary>
        private void ValidateOnDemandBookingDuration(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            if (ValidateShortMin(itemToValidate, 14, propertyName, CustomerResource.OnDemandBookingDuration_Incorrect))
            {
                ValidateShortMax(itemToValidate, 7201, propertyName, CustomerResource.OnDemandBookingDuration_Incorrect);
            }
        }

        /// <summary>
        /// Single lower-bound check against 0 through the library ValidateShortLower helper.
        /// </summary>
        private void ValidateDelayBetweenBookings(short itemToValidate, string propertyName,
             bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateShortLower(itemToValidate, 0, propertyName, CustomerResource.DelayBetweenBookings_Incorrect);
        }

        /// <summary>
        /// Uses the library range helper with 0 and 100 in one call.
        /// </summary>
        private void ValidatePercentageEnergyLeftAlert(short itemToValidate, string propertyName,
            bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateShortRange(itemToValidate, 0, 100, propertyName, CustomerResource.PercentageEnergyLeft_Incorrect);
        }

        private void ValidateDayRates(short dayRateStartHour, string dayRateStartHourPropertyName, short dayRateEndHour, string dayRateEndHourPropertyName,
    bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Each hour goes through the min check with -1 and the max check with 25. The && chain
            // stops at the first false, so a failed bound skips the remaining checks and the
            // ordering test. The ordering is compared only when every bound check passes. Start 22
            // and end 6 gives 22 > 6, so both properties get DayRateHours_Inconsistent, while
            // start 8 and end 8 passes.
            if (ValidateShortMin(dayRateStartHour, -1, dayRateStartHourPropertyName, CustomerResource.DayRateHours_Incorrect) &&
                ValidateShortMax(dayRateStartHour, 25, dayRateStartHourPropertyName, CustomerResource.DayRateHours_Incorrect) &&
                ValidateShortMin(dayRateEndHour, -1, dayRateEndHourPropertyName, CustomerResource.DayRateHours_Incorrect) &&
                ValidateShortMax(dayRateEndHour, 25, dayRateEndHourPropertyName, CustomerResource.DayRateHours_Incorrect) &&
                dayRateStartHour > dayRateEndHour)
            {
                AddError(dayRateStartHourPropertyName, CustomerResource.DayRateHours_Inconsistent);
                AddError(dayRateEndHourPropertyName, CustomerResource.DayRateHours_Inconsistent);
            }
        }

        private void ValidateStartToleranceAndDelayBetweenBookings(short startTolerance, string startTolerancePropertyName,
    short delayBetweenBookings, string delayBetweenBookingsPropertyName,
    bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // The error is recorded only on the tolerance property. Tolerance 15 with delay 10
            // fails, while 10 with 10 passes because the test is strictly greater.
            if (startTolerance > delayBetweenBookings)
            {
                AddError(startTolerancePropertyName, CustomerResource.StartToleranceAndDelayBetweenBookings_Conflicted);
            }
        }


        /// <summary>
        /// No required check comes before the 250-character limit, unlike Name and
        /// HelpCenterSubscriberUrl.
        /// </summary>
        private void ValidateBusinessSector(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.BusinessSector_Length);
        }

        private void ValidateTrainingHours(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.TrainingHours_Length);
        }

        private void ValidateTrainingPurpose(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.TrainingPurpose_Length);
        }

        /// <summary>
        /// Comment allows up to 500 characters, the largest text limit in this class.
        /// </summary>
        private void ValidateComment(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 500, propertyName, CustomerResource.Comment_Length);
        }

        /// <summary>
        /// CallCenterPhone is capped at 100 characters, with no format check.
        /// </summary>
        private void ValidateCallCenterPhone(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 100, propertyName, CustomerResource.CallCenterPhone_Length);
        }

        private void ValidateAddress(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.Address_Length);
        }

        /// <summary>
        /// Limited to 7 characters, with no check on the characters themselves.
        /// </summary>
        private void ValidateNotificationColor(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 7, propertyName, CustomerResource.NotificationColor_Length);
        }

        private void ValidateDataProtectionEmail(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.DataProtectionEmail_Length);
        }

        private void ValidateDataProtectionUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.DataProtectionUrl_Length);
        }

        private void ValidateHelpCenterSubscriberUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Required, then limited to 250 characters only if present; this is the only URL field
            // here with a required check.
            if (ValidateStringRequired(itemToValidate, propertyName, CustomerResource.HelpCenterUrlSubscriber_Required))
            {
                ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.HelpCenterUrlSubscriber_Length);
            }
        }

        private void ValidateAndroidAppDownloadUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.AndroidAppDownloadUrl_Length);
        }

        private void ValidateIOSAppDownloadUrl(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateStringLength(itemToValidate, 250, propertyName, CustomerResource.IOSAppDownloadUrl_Length);
        }

        private void ValidateBookingStartReminderDelay(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Bounds 1 and 24 go through the same range helper as the energy alert.
            ValidateShortRange(itemToValidate, 1, 24, propertyName, CustomerResource.BookingStartReminderDelay_Incorrect);
        }

        private void ValidateCardTagPrefix(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            // Null or empty prefixes skip validation entirely. Otherwise the minimum of 3 is
            // checked first and the maximum of 12 only if it returns true. Both report
            // CardTagPrefix_Length, so a prefix fails with at most one error.
            if (!string.IsNullOrEmpty(itemToValidate))
            {
                if (ValidateStringMinLength(itemToValidate, 3, propertyName, CustomerResource.CardTagPrefix_Length))
                {
                    ValidateStringLength(itemToValidate, 12, propertyName, CustomerResource.CardTagPrefix_Length);
                }
            }
        }
    }
}
