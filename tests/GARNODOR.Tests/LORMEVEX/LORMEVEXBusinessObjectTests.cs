/*
 * Tests the location business objects: mapping between entities and business objects in both
 * directions, culture-dependent display texts, time zone conversion, and the validation rules of
 * locations, schedules and time zones. The mapping test fills every LocationEntity property by
 * reflection with a non-default value, builds a Location with a time zone and one schedule, and
 * compares CreateEntity's result property by property. Each validation test calls a
 * ValidationService's Validate, then reads its Errors, a dictionary from property name to a list
 * of messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LORMEVEX.BusinessObject;
using LORMEVEX.BusinessObject.Resources;
using LORMEVEX.BusinessObject.Validation.Resources;
using LORMEVEX.Entities;
using Xunit;
using TimeZone = LORMEVEX.BusinessObject.TimeZone;

namespace GARNODOR.Tests.LORMEVEX
{
    public class LocationMappingTests
    {
        // A value other than the type's default, so a field that is not carried over shows.
        private static object Sample(Type type, int n)
        {
            // A nullable property gets a value of its underlying type, so an int? gets an int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // For property index 4 the value is "v4", 5 or 4.5, or a date four days after a fixed
            // start, depending on the type, and none of these is the type's default.
            if (type == typeof(string)) return "v" + n;
            if (type == typeof(bool)) return true;
            if (type == typeof(int)) return n + 1;
            if (type == typeof(short)) return (short)(n + 1);
            if (type == typeof(decimal)) return n + 0.5m;
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 1).AddDays(n);
            // Enums take their last declared value.
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            // Any other property type stops the test with the type's name, so a new property of an
            // unhandled type is caught here.
            throw new NotSupportedException(type.Name);
        }

        [Fact]
        public void Location_RoundTripsEveryStoredField_AndKeepsItsScheduleAndTimeZone()
        {
            var entity = new LocationEntity();
            var properties = typeof(LocationEntity).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                // The value depends on the index, so two properties of the same type get different
                // values and a mapping that swaps them fails the comparison.
                properties[i].SetValue(entity, Sample(properties[i].PropertyType, i));
            }
            var timeZone = new TimeZone(new TimeZoneEntity { Id = 3, Name = "Europe/Paris", Latitude = 48.86m, Longitude = 2.35m });
            var schedule = new LocationSchedule(new LocationScheduleEntity { Id = 7, Day = DayEnum.Saturday, OpeningHour = 510, ClosingHour = 1080, CreatedDate = new DateTime(2021, 5, 4) });

            var location = new Location(entity, timeZone, new List<LocationSchedule> { schedule });
            var back = location.CreateEntity();

            foreach (var property in properties)
            {
                // Static object.Equals compares boxed values by value, and the property name
                // labels any failing assertion.
                Assert.True(Equals(property.GetValue(entity), property.GetValue(back)), property.Name);
            }
            // The TimeZone passed to the constructor is kept as the same instance.
            Assert.Same(timeZone, location.TimeZone);
            var scheduleBack = Assert.Single(location.LocationScheduleList).CreateEntity();
            Assert.Equal((7, DayEnum.Saturday, (short)510, (short)1080, new DateTime(2021, 5, 4)), (scheduleBack.Id, scheduleBack.Day, scheduleBack.OpeningHour, scheduleBack.ClosingHour, scheduleBack.CreatedDate));
            // The time zone keeps one decimal of its coordinates, a location four.
            var timeZoneBack = timeZone.CreateEntity();
            // Coordinates of 48.86 and 2.35 come back as 48.9 and 2.4.
            Assert.Equal(((short)3, "Europe/Paris", 48.9m, 2.4m), (timeZoneBack.Id, timeZoneBack.Name, timeZoneBack.Latitude, timeZoneBack.Longitude));
            // A location latitude of 48.85661 is stored as 48.8566.
            Assert.Equal(48.8566m, new Location { Latitude = 48.85661m }.Latitude);
        }

        [Theory]
        [InlineData("fr-FR", "de", "Allemagne")]
        [InlineData("fr-FR", "Atlantis", "Atlantis")]
        [InlineData("fr-FR", null, null)]
        public void LocationBase_NamesItsCountryInTheCurrentCulture(string culture, string country, string expected)
        {
            var previous = CultureInfo.CurrentCulture;
            // CountryName follows CurrentCulture, so the test switches it and restores the
            // previous culture in finally, keeping later code on this thread unaffected.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                // A known code is named in French, an unknown one is returned as given, and null
                // stays null.
                Assert.Equal(expected, new LocationBase(new LocationEntity { Country = country }, null).CountryName);
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
        }

        [Fact]
        public void EnumTexts_ComeFromTheResources()
        {
            var location = new LocationBase { LocationType = LocationTypeEntityEnum.Maintenance };
            var schedule = new LocationSchedule { Day = DayEnum.PublicHoliday };

            // The display texts equal the resource strings, so they follow the resource culture.
            Assert.Equal(LocationResource.LocationTypeEntityEnum_Maintenance, location.LocationTypeDisplay);
            Assert.Equal(LocationScheduleResource.DayEnum_PublicHoliday, schedule.DayDisplay);
        }
    }

    public class TimeZoneConversionTests
    {
        [Fact]
        public void TimeZone_ConvertsBetweenUtcAndLocal()
        {
            var timeZone = new TimeZone { Name = "Europe/Paris" };

            // In summer, UTC 10:00 becomes local 12:00; in winter, local 12:00 becomes UTC 11:00,
            // so the conversion applies the zone's seasonal offset from its name alone.
            Assert.Equal(new DateTime(2024, 7, 1, 12, 0, 0), timeZone.GetLocalTimeFromUtc(new DateTime(2024, 7, 1, 10, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(new DateTime(2024, 1, 15, 11, 0, 0), timeZone.GetUtcTimeFromLocalDate(new DateTime(2024, 1, 15, 12, 0, 0)));
        }
    }

    public class LocationValidationTests
    {
        /// <summary>
        /// A location that passes every rule; each test changes only the fields it is about.
        /// </summary>
        private static LocationEntity Valid() => new LocationEntity
        {
            Name = "Depot", Address = "1 rue de la Paix", PostalCode = "75002", City = "Paris", Code = "PA",
            Latitude = 48.8686m, Longitude = 2.3312m, LocationType = LocationTypeEntityEnum.RideSharingArea, PantheonCustomerId = 4, Radius = 150, SlotNumber = 0,
        };

        [Fact]
        public void ValidLocation_Passes_InvalidOne_RecordsEachErrorUnderItsProperty()
        {
            var location = new Location(Valid(), null);
            Assert.True(location.ValidationService.Validate(location.CreateEntity()));

            var bad = Valid();
            bad.Name = null;
            // Each change breaks one limit: Address and ManagerEmail fail at 251 characters, City
            // at 101, ShortName at 26 and Code at three letters. Latitude 90 and longitude -180
            // fail, as do a radius of 0 and a slot number of -1.
            bad.Address = new string('a', 251);
            bad.PostalCode = "";
            bad.City = new string('c', 101);
            bad.Code = "PAR";
            bad.ShortName = new string('s', 26);
            bad.ManagerEmail = new string('m', 251);
            bad.Latitude = 90m;
            bad.Longitude = -180m;
            bad.PantheonCustomerId = null;
            bad.Radius = 0;
            bad.SlotNumber = -1;
            var validation = new Location().ValidationService;

            Assert.False(validation.Validate(bad));
            // Keys are sorted ordinally so that the test does not depend on the order in which
            // Errors stores them.
            Assert.Equal(
                new[] { "Address", "City", "Code", "Latitude", "LocationType", "Longitude", "ManagerEmail", "Name", "PostalCode", "Radius", "ShortName", "SlotNumber" },
                validation.Errors.Keys.OrderBy(k => k, StringComparer.Ordinal));
            // Each failing property holds exactly one message.
            Assert.All(validation.Errors.Values, messages => Assert.Single(messages));
            Assert.Equal(LocationValidationResource.Name_Required, validation.Errors["Name"][0]);
            // With a RideSharingArea type, a missing customer is reported under LocationType.
            Assert.Equal(LocationValidationResource.Customer_Required, validation.Errors["LocationType"][0]);
            // The radius message is formatted with the bounds 1 and 1000000.
            Assert.Equal(string.Format(LocationValidationResource.Radius_OutOfRange, 1, 1000000), validation.Errors["Radius"][0]);
        }

        /// <summary>
        /// A parking lot passes with no customer and a radius of 0, but fails at 1000001. A
        /// ride-sharing area needs both a customer and a radius of at least 1.
        /// </summary>
        [Theory]
        [InlineData(LocationTypeEntityEnum.ParkingLot, null, 0, true)]
        [InlineData(LocationTypeEntityEnum.ParkingLot, null, 1000001, false)]
        [InlineData(LocationTypeEntityEnum.RideSharingArea, (short)1, 1, true)]
        [InlineData(LocationTypeEntityEnum.RideSharingArea, (short)1, 0, false)]
        [InlineData(LocationTypeEntityEnum.RideSharingArea, null, 1, false)]
        public void RideSharingArea_NeedsACustomerAndARadius(LocationTypeEntityEnum type, short? customerId, int radius, bool valid)
        {
            var entity = Valid();
            entity.LocationType = type;
            entity.PantheonCustomerId = customerId;
            entity.Radius = radius;

            Assert.Equal(valid, new Location().ValidationService.Validate(entity));
        }

        /// <summary>
        /// Opening hours of 0 and 1439 pass while -1 and 1440 fail; closing hours of 0 and 1440
        /// fail.
        /// </summary>
        [Theory]
        [InlineData(0, 1439, null)]
        [InlineData(-1, 600, "OpeningHour")]
        [InlineData(1440, 600, "OpeningHour")]
        [InlineData(480, 0, "ClosingHour")]
        [InlineData(480, 1440, "ClosingHour")]
        public void Schedule_HoursStayWithinTheDay(short opening, short closing, string failing)
        {
            var validation = new LocationSchedule().ValidationService;

            Assert.Equal(failing == null, validation.Validate(new LocationScheduleEntity { OpeningHour = opening, ClosingHour = closing }));
            // Errors holds only the key of the failing field, or no key at all when the schedule
            // is valid.
            Assert.Equal(failing == null ? new string[0] : new[] { failing }, validation.Errors.Keys);
        }

        /// <summary>
        /// Latitude 90 and longitude 180 are accepted, while 90.1 and -180.1 are refused.
        /// </summary>
        [Theory]
        [InlineData("Europe/Paris", 90, 180, null, null)]
        [InlineData(null, 0, 0, "Name", nameof(TimeZoneValidationResource.Name_Required))]
        [InlineData("x", 90.1, 0, "Latitude", nameof(TimeZoneValidationResource.Latitude_Required))]
        [InlineData("x", 0, -180.1, "Longitude", nameof(TimeZoneValidationResource.Longitude_Required))]
        public void TimeZone_NeedsAName_AndCoordinatesInRange(string name, double latitude, double longitude, string failing, string message)
        {
            var validation = new TimeZone().ValidationService;

            // The coordinates arrive as doubles and are cast, because C# attribute arguments
            // cannot be decimal.
            Assert.Equal(failing == null, validation.Validate(new TimeZoneEntity { Name = name, Latitude = (decimal)latitude, Longitude = (decimal)longitude }));
            if (failing != null)
            {
                // The row passes the message's resource name as a string, so the text is looked up
                // through ResourceManager.
                Assert.Equal(TimeZoneValidationResource.ResourceManager.GetString(message), Assert.Single(validation.Errors[failing]));
            }
        }
    }
}
