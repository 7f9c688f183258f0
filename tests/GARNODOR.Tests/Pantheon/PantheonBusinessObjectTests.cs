/*
 * Tests for Pantheon business objects: that wrapping an entity and calling CreateEntity gives its
 * stored fields back, that dependent objects take their foreign keys from the objects they are
 * linked to, and that each object's ValidationService records errors under property names with
 * resource messages. The round-trip test fills every entity property through reflection, so new
 * properties are covered without editing it. Validation tests start from Valid() and change one or
 * a few fields, so each failure points at one rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DaldeZo.Library.Currency;
using Pantheon.BusinessObject;
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;
using Xunit;

namespace GARNODOR.Tests.Pantheon
{
    public class CustomerMappingTests
    {
        // A value other than the type's default, so a field that is not carried over shows.
        private static object Sample(Type type, int n)
        {
            // Nullable properties take a sample of their underlying type, for example DateTime?
            // gets a DateTime.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "v" + n;
            if (type == typeof(bool)) return true;
            // Adding 1 keeps index 0 from producing the default 0, which would hide a field that
            // is not carried over.
            if (type == typeof(short)) return (short)(n + 1);
            if (type == typeof(byte)) return (byte)(n + 1);
            if (type == typeof(decimal)) return n + 0.5m;
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 1).AddDays(n);
            if (type == typeof(Guid)) return Guid.NewGuid();
            if (type == typeof(byte[])) return new byte[] { (byte)n };
            // The last enum member is chosen, which differs from the default whenever the enum has
            // more than one member and its first value is the default.
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            // A property of any type not handled above fails the test, so an entity property of a
            // new type needs a branch here.
            throw new NotSupportedException(type.Name);
        }

        [Fact]
        public void Customer_RoundTripsEveryStoredField()
        {
            var entity = new CustomerEntity();
            var properties = typeof(CustomerEntity).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                properties[i].SetValue(entity, Sample(properties[i].PropertyType, i));
            }

            var back = new Customer(entity).CreateEntity();

            foreach (var property in properties)
            {
                // Equals(object, object) compares byte arrays by reference, so the byte[] property
                // passes only if the same array instance comes back; the property name is the
                // failure message.
                Assert.True(Equals(property.GetValue(entity), property.GetValue(back)), property.Name);
            }
        }

        [Fact]
        public void DependentObjects_KeepTheirIdsAndLinks()
        {
            // The customer's Id 9 reappears as the short CustomerId in the dependent entities
            // below.
            var customer = new Customer(new CustomerEntity { Id = 9, Name = "Acme" });
            var applicationType = new ApplicationType(new ApplicationTypeEntity { Id = 2, Name = "Housing", Type = ApplicationTypeEntityEnum.HousingManagement });
            Assert.Equal(ApplicationTypeEntityEnum.HousingManagement, applicationType.CreateEntity().Type);

            // CustomerId and ApplicationTypeId in the result come from the linked customer and
            // application type passed in.
            var url = new CustomerUrl(new CustomerUrlEntity { Id = 42, Url = "https://acme.test", UrlType = CustomerUrlType.WebSite, IsDefault = true }, customer, applicationType).CreateEntity();
            Assert.Equal((42, (short)9, (short)2, "https://acme.test", CustomerUrlType.WebSite, true), (url.Id, url.CustomerId, url.ApplicationTypeId, url.Url, url.UrlType, url.IsDefault));

            // TimeStart 08:30:45 comes back as 08:30:00: seconds are dropped, while TimeStop,
            // already on a whole minute, is unchanged.
            var workDay = new CustomerWorkDay(new CustomerWorkDayEntity { Day = DayOfWeek.Friday, TimeStart = new TimeSpan(8, 30, 45), TimeStop = new TimeSpan(17, 45, 0) }, customer).CreateEntity();
            Assert.Equal(((short)9, DayOfWeek.Friday, new TimeSpan(8, 30, 0), new TimeSpan(17, 45, 0)), (workDay.CustomerId, workDay.Day, workDay.TimeStart, workDay.TimeStop));
        }
    }

    public class CustomerValidationTests
    {
        /// <summary>
        /// A customer that passes every rule; the tests copy it and break only the fields they
        /// examine.
        /// </summary>
        private static Customer Valid() => new Customer
        {
            Name = "Acme", HelpCenterSubscriberUrl = "https://help.acme.test", CardTagPrefix = "ACM", Signal = 3,
            DayRateStartHour = 8, DayRateEndHour = 20, OnDemandBookingDuration = 60, DelayBetweenBookings = 15,
            CreationStartToleranceDelay = 15, PercentageEnergyLeftAlert = 20, BookingStartReminderDelay = 1,
        };

        [Fact]
        public void ValidCustomer_Passes_InvalidOne_RecordsEachErrorUnderItsProperty()
        {
            var customer = Valid();
            Assert.True(customer.ValidationService.Validate(customer.CreateEntity()));

            var bad = Valid();
            bad.Name = null;
            // Each value below is chosen to break one rule, for example a 251-character URL, a
            // logo of 102401 bytes (one more than 100 × 1024) and a two-letter prefix.
            bad.HelpCenterSubscriberUrl = new string('h', 251);
            bad.Logo = new byte[102401];
            bad.CardTagPrefix = "AC";
            bad.Signal = 6;
            bad.OnDemandBookingDuration = 14;
            bad.CreationStartToleranceDelay = 16;
            bad.PercentageEnergyLeftAlert = 101;
            bad.BookingStartReminderDelay = 25;

            Assert.False(bad.ValidationService.Validate(bad.CreateEntity()));
            var errors = bad.ValidationService.Errors;
            // Keys are sorted before comparing because the dictionary gives no order; the day-rate
            // hours are absent because Valid() sets them correctly.
            Assert.Equal(new[] { "BookingStartReminderDelay", "CardTagPrefix", "CreationStartToleranceDelay", "HelpCenterSubscriberUrl", "Logo", "Name", "OnDemandBookingDuration", "PercentageEnergyLeftAlert", "Signal" },
                errors.Keys.OrderBy(k => k));
            Assert.Equal(new[] { CustomerResource.Name_Required }, errors["Name"]);
            // A too long help-center URL gets the length message, not the field's label.
            Assert.Equal(new[] { CustomerResource.HelpCenterUrlSubscriber_Length }, errors["HelpCenterSubscriberUrl"]);
            Assert.NotEqual(CustomerResource.HelpCenterUrlSubscriber_Display, CustomerResource.HelpCenterUrlSubscriber_Length);
        }

        /// <summary>
        /// Rows: 20 and 8 are both in range but reversed, so both keys get the inconsistency
        /// message; 12 and 12 pass; 25 or -1 reports the range message only under the field that
        /// holds it.
        /// </summary>
        [Theory]
        [InlineData(20, 8, "DayRateStartHour,DayRateEndHour", nameof(CustomerResource.DayRateHours_Inconsistent))]
        [InlineData(12, 12, "", null)]
        [InlineData(20, 25, "DayRateEndHour", nameof(CustomerResource.DayRateHours_Incorrect))]
        [InlineData(-1, 8, "DayRateStartHour", nameof(CustomerResource.DayRateHours_Incorrect))]
        public void DayRateHours_AreCheckedForRangeThenOrder(short start, short end, string keys, string message)
        {
            var customer = Valid();
            customer.DayRateStartHour = start;
            customer.DayRateEndHour = end;

            customer.ValidationService.Validate(customer.CreateEntity());

            // RemoveEmptyEntries turns "" into no keys, so the passing row expects no errors and
            // the loop, with its null message, never runs.
            var expected = keys.Split(',', StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(expected.OrderBy(k => k), customer.ValidationService.Errors.Keys.OrderBy(k => k));
            foreach (var key in expected)
            {
                // The row passes the resource's name through nameof, so the expected text is
                // looked up in the ResourceManager here.
                Assert.Equal(new[] { CustomerResource.ResourceManager.GetString(message) }, customer.ValidationService.Errors[key]);
            }
        }

        /// <summary>
        /// Null passes because the prefix is optional; 3 and 12 characters are the accepted bounds,
        /// 2 and 13 fail.
        /// </summary>
        [Theory]
        [InlineData(null, true)]
        [InlineData("AB", false)]
        [InlineData("ABC", true)]
        [InlineData("ABCDEFGHIJKL", true)]
        [InlineData("ABCDEFGHIJKLM", false)]
        public void CardTagPrefix_IsOptional_ButThreeToTwelveLong(string prefix, bool valid)
        {
            var customer = Valid();
            customer.CardTagPrefix = prefix;
            Assert.Equal(valid, customer.ValidationService.Validate(customer.CreateEntity()));
        }

        [Fact]
        public void MissingUrl_GivesTheRequiredMessageOnce()
        {
            var url = new CustomerUrl();
            Assert.False(url.ValidationService.Validate(url.CreateEntity()));
            Assert.Equal(new[] { CustomerUrlResource.Url_Required }, url.ValidationService.Errors["Url"]);

            var results = new List<ValidationResult>();
            // Validating the object directly with DataAnnotations, all properties included, must
            // yield exactly one result, so the required message is not doubled; Single() fails
            // otherwise.
            Validator.TryValidateObject(url, new ValidationContext(url), results, true);
            Assert.Equal(CustomerUrlResource.Url_Required, results.Single().ErrorMessage);
        }

        [Fact]
        public void WorkDay_MustStartBeforeItStops()
        {
            // The business object holds times as DateTime, and only the time of day is set.
            var workDay = new CustomerWorkDay { TimeStart = new DateTime(1, 1, 1, 9, 0, 0), TimeStop = new DateTime(1, 1, 1, 17, 0, 0) };
            Assert.True(workDay.ValidationService.Validate(workDay.CreateEntity()));

            // Equal start and stop times fail, so the start must be strictly earlier; the error is
            // recorded under TimeStart.
            workDay.TimeStop = workDay.TimeStart;
            Assert.False(workDay.ValidationService.Validate(workDay.CreateEntity()));
            Assert.Equal(new[] { CustomerWorkDayResource.TimeStart_Incorrect }, workDay.ValidationService.Errors["TimeStart"]);
        }
    }
}
