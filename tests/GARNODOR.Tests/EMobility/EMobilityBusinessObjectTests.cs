/*
 * Unit tests for the EMobility business objects. They convert entities to objects and back, run
 * the validators and the DataAnnotations attributes, and build typed box readings through
 * HousingInformationHelper. They also render message contents and walk request parent chains.
 * Validators are reached through an object's ValidationService or built directly: Validate returns
 * whether the entity passed, and Errors maps each field name to its messages. Each test builds its
 * own inputs from fixed sample values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DaldeZo.Library.DateFormat;
using EMobility.BusinessObject;
using EMobility.BusinessObject.HousingInformationExtension;
using EMobility.BusinessObject.Resources.Booking;
using EMobility.BusinessObject.Resources.Dialer;
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using Xunit;

namespace GARNODOR.Tests.EMobility
{
    /// <summary>
    /// Housing, housing-structure, booking, coordinate and dialer rules: entity round trips,
    /// messages per field and DataAnnotations message formatting.
    /// </summary>
    public class HousingTests
    {
        /// <summary>
        /// A group with only an id and a name; the tests pass ids other than the entity's, so they
        /// can tell which id the entity receives.
        /// </summary>
        private static HousingGroup Group(short id) => new HousingGroup(new HousingGroupEntity { Id = id, Name = "Fleet" }, null);

        /// <summary>
        /// An entity that passes validation. Its HousingGroupId of 99 differs from the group ids
        /// the tests pass, which lets the round trip show the group's id wins.
        /// </summary>
        private static HousingEntity ValidEntity() => new HousingEntity
        {
            Id = 12, Number = "BOX-0001", Phone = "0600000000", Version = "1.2.3.4", CreatedDate = new DateTime(2023, 1, 2),
            IsInstalled = true, Latitude = 45.123456m, Longitude = 4.9m, PantheonCustomerId = 3, VehicleKilometer = 12000,
            EnergyIsCharging = false, BluetoothIdentifier = "BT1", Configuration = "{}", HousingGroupId = 99,
        };

        [Fact]
        public void Housing_EntityToObjectAndBack_KeepsValues_GroupIdFollowsTheGroup()
        {
            var housing = new Housing(ValidEntity(), Group(7));

            var e = housing.CreateEntity();

            Assert.Equal((12, "BOX-0001", "0600000000", "1.2.3.4", new DateTime(2023, 1, 2), true), (e.Id, e.Number, e.Phone, e.Version, e.CreatedDate, e.IsInstalled));
            Assert.Equal(((short)3, (int?)12000, (bool?)false, "BT1", "{}"), (e.PantheonCustomerId, e.VehicleKilometer, e.EnergyIsCharging, e.BluetoothIdentifier, e.Configuration));
            // Coordinates are kept to 4 decimals; the group id comes from the group passed in, not the entity.
            Assert.Equal((45.1235m, 4.9m), (e.Latitude.Value, e.Longitude.Value));
            Assert.Equal(7, e.HousingGroupId);
            housing.HousingGroup = null;
            // With no group the entity gets 0, not the original entity's 99.
            Assert.Equal(0, housing.CreateEntity().HousingGroupId);
        }

        [Fact]
        public void Housing_Validation_ValidItemPasses_InvalidItemHasErrorsUnderItsFields()
        {
            var housing = new Housing(ValidEntity(), Group(7));
            // Validate checks the entity the object produces, so it sees exactly the values
            // CreateEntity writes.
            Assert.True(housing.ValidationService.Validate(housing.CreateEntity()));
            Assert.Empty(housing.ValidationService.Errors);

            // Each change breaks one rule: a missing number, a 21-character phone, a 51-character
            // version, no group and a customer id of 0.
            housing.Number = null;
            housing.Phone = new string('0', 21);
            housing.Version = new string('1', 51);
            housing.HousingGroup = null;
            housing.PantheonCustomerId = 0;
            Assert.False(housing.ValidationService.Validate(housing.CreateEntity()));

            var errors = housing.ValidationService.Errors;
            Assert.Equal(new[] { HousingResource.Number_Required }, errors["Number"]);
            Assert.Equal(new[] { HousingResource.Phone_Length }, errors["Phone"]);
            Assert.Equal(new[] { HousingResource.Version_Length }, errors["Version"]);
            // The group error is stored under the entity's HousingGroupId field, not under
            // HousingGroup.
            Assert.Equal(new[] { HousingResource.HousingGroup_Required }, errors["HousingGroupId"]);
            Assert.Equal(new[] { HousingResource.PantheonCustomer_Required }, errors["PantheonCustomerId"]);
            // Every message must resolve to text, so each resource entry needs a value.
            Assert.All(errors.Values.SelectMany(m => m), m => Assert.False(string.IsNullOrEmpty(m)));
        }

        [Fact]
        public void Housing_NumberLength_IsCheckedOnlyOnceNumberIsPresent()
        {
            var validation = new HousingValidation();
            // The same validator is reused: 101 characters records the length error, and after the
            // 100-character call IsValid is expected to reflect only that last value.
            validation.ValidateNumber(new string('9', 101), "Number");
            Assert.Equal(new[] { HousingResource.Number_Length }, validation.Errors["Number"]);
            validation.ValidateNumber(new string('9', 100), "Number");
            Assert.True(validation.IsValid);
        }

        [Theory]
        [InlineData("FromVersionA")]
        [InlineData("FromVersionB")]
        [InlineData("FromVersionC")]
        [InlineData("FromVersionD")]
        public void HousingStructure_EachVersionPartIsChecked(string part)
        {
            var entity = new HousingStructureEntity { HousingTypeId = 1 };
            // Reflection sets the part the row names to -1, leaving the other three at 0 and
            // HousingTypeId at 1. Only that part is expected in Errors.
            typeof(HousingStructureEntity).GetProperty(part).SetValue(entity, (short)-1);

            var validation = new HousingStructureValidation();
            Assert.False(validation.Validate(entity));
            Assert.Equal(new[] { part }, validation.Errors.Keys);
            Assert.Equal(HousingStructureResource.Version_Length, validation.Errors[part].Single());
        }

        [Fact]
        public void OtherValidators_RecordTheirMessagesUnderTheNamedFields()
        {
            var booking = new BookingValidation();
            // The end date falls one day before the start.
            Assert.False(booking.Validate(new BookingEntity { BookingCode = "B1", StartDate = new DateTime(2024, 1, 2), EndDate = new DateTime(2024, 1, 1) }));
            Assert.Equal(new[] { BookingResource.EndDate_Ulterior }, booking.Errors["EndDate"]);

            var coordinate = new BookingCoordinateValidation();
            // All four values are rejected, and Keys is compared as a sequence, so the errors must
            // appear in this order. The booking error is stored as "Booking".
            Assert.False(coordinate.Validate(new BookingCoordinateEntity { Latitude = 90, Longitude = -180, Radius = 0, BookingId = 0 }));
            Assert.Equal(new[] { "Latitude", "Longitude", "Radius", "Booking" }, coordinate.Errors.Keys);

            var dialer = new DialerValidation();
            // A 51-character name breaks the length rule, and an empty number counts as missing.
            Assert.False(dialer.Validate(new DialerEntity { Name = new string('n', 51), Number = "" }));
            Assert.Equal(new[] { DialerResource.Name_Length }, dialer.Errors["Name"]);
            Assert.Equal(new[] { DialerResource.Number_Required }, dialer.Errors["Number"]);
        }

        [Fact]
        public void DataAnnotations_LengthMessagesFormatWithoutThrowing()
        {
            // TryValidateObject formats each failing attribute's message. A throw fails the test,
            // and a placeholder left unfilled would show up as "{" in the message.
            var group = new HousingGroup
            {
                Name = "G", Description = new string('d', 101), AdditionalData = new string('a', 1001),
                Login = new string('l', 256), Password = new string('p', 256),
            };
            var housing = new Housing { Number = "N", Version = new string('v', 51) };
            var booking = new Booking { BookingCode = new string('b', 51) };

            foreach (var item in new object[] { group, housing, booking })
            {
                var results = new List<ValidationResult>();
                Assert.False(Validator.TryValidateObject(item, new ValidationContext(item), results, validateAllProperties: true));
                Assert.All(results, r => Assert.DoesNotContain("{", r.ErrorMessage));
            }
        }
    }

    /// <summary>
    /// Typed readings built from raw text by HousingInformationHelper, and how each renders back as
    /// text.
    /// </summary>
    public class HousingInformationTests
    {
        /// <summary>
        /// One fixed reading date, so each test can compare Type and Date exactly.
        /// </summary>
        private static readonly DateTime Date = new DateTime(2024, 5, 6, 7, 8, 9);

        [Theory]
        [InlineData(HousingInformationEntityType.IntReading41, "123456", typeof(HousingInformationInt), "123456")]
        [InlineData(HousingInformationEntityType.ShortReading42, "-12", typeof(HousingInformationShort), "-12")]
        [InlineData(HousingInformationEntityType.BoolReading43, "1", typeof(HousingInformationBool), "True")]
        [InlineData(HousingInformationEntityType.BoolReading44, "yes", typeof(HousingInformationBool), "False")]
        [InlineData(HousingInformationEntityType.ByteReading61, "200", typeof(HousingInformationByte), "200")]
        [InlineData(HousingInformationEntityType.TextReading2, "hello", typeof(HousingInformationString), "hello")]
        [InlineData(HousingInformationEntityType.EmptyReading201, "ignored", typeof(HousingInformationEmpty), "EmptyReading201")]
        public async Task GetValue_BuildsTheTypedReading(HousingInformationEntityType type, string value, Type expectedClass, string expectedText)
        {
            // The helper picks the class by type and parses the text. "1" reads as True for
            // BoolReading43 while "yes" reads as False for BoolReading44, and EmptyReading201
            // ignores its value and renders the type's name.
            HousingInformation info = await HousingInformationHelper.Instance.GetValue(type, value, Date);

            Assert.IsType(expectedClass, info);
            Assert.Equal((type, Date), (info.Type, info.Date));
            Assert.Equal(expectedText, info.GetStringValue());
        }

        [Fact]
        public void DecimalReading_IsReadAsWritten_WhateverTheCurrentCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma for decimals and a dot for grouping, so this checks that "12.5"
            // is still read as twelve and a half.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("12.5", new HousingInformationDecimal(HousingInformationEntityType.IntReading41, "12.5", Date).GetStringValue());
            }
            finally
            {
                // CurrentCulture is set per thread and flows across awaits, so it is restored
                // whatever the assertion does.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public async Task GetValue_DateTimeReading_IsShownSortable_AndEntityOverloadKeepsTheBooking()
        {
            var booking = new Booking { BookingCode = "B" };
            // Value is written in the current culture's default format, and the sortable rendering
            // compared below shows it was read back to the same second.
            var entity = new HousingInformationEntity { Type = HousingInformationEntityType.DateTimeReading51, Value = Date.ToString(), Date = Date };

            HousingInformation info = await HousingInformationHelper.Instance.GetValue(entity, booking);

            Assert.IsType<HousingInformationDateTime>(info);
            Assert.Equal(Date.ToSortableDateTime(), info.GetStringValue());
            // The booking given to the overload is attached as the same instance.
            Assert.Same(booking, info.Booking);
        }

        [Fact]
        public async Task GetGeolocationValue_PacksLatitudeLongitudeAndSortableTime()
        {
            var fix = new DateTime(2024, 1, 2, 3, 4, 5);

            // The first two arguments are packed as given, together with the fix time, while Date
            // is the reading's own date. The text is "48856;2352;" followed by the fix's sortable
            // form.
            HousingInformation info = await HousingInformationHelper.Instance.GetGeolocationValue(48856, 2352, fix, Date);

            Assert.IsType<HousingInformationGeolocation>(info);
            Assert.Equal(HousingInformationEntityType.GeolocationCoordinates, info.Type);
            Assert.Equal($"48856;2352;{fix.ToSortableDateTime()}", info.GetStringValue());
        }

        [Fact]
        public async Task GetValue_UnknownTypeOrUnreadableValue_GivesNull()
        {
            // The helper builds no reading for KeyBoxConnected, and 300 does not fit a byte's 0 to
            // 255, so both calls give null instead of throwing.
            Assert.Null(await HousingInformationHelper.Instance.GetValue(HousingInformationEntityType.KeyBoxConnected, "x", Date));
            Assert.Null(await HousingInformationHelper.Instance.GetValue(HousingInformationEntityType.ByteReading61, "300", Date));
        }
    }

    /// <summary>
    /// How message contents render by message type, and how a request's retry count follows its
    /// parents.
    /// </summary>
    public class HousingMessageAndRequestTests
    {
        [Theory]
        [InlineData(HousingMessageEntityType.Ascii, new byte[] { 0x41, 0x42, 0x43 }, "ABC")]
        [InlineData(HousingMessageEntityType.Hexadecimal, new byte[] { 10, 255 }, "[10,255]")]
        [InlineData(HousingMessageEntityType.VersionFilePart, new byte[] { 0 }, "[0]")]
        [InlineData(HousingMessageEntityType.Hexadecimal, new byte[0], null)]
        public void SetContentAsString_ReadsContentByMessageType(HousingMessageEntityType type, byte[] content, string expected)
        {
            var message = new HousingMessage(content, type, null, null);

            // Ascii content is read as text. Hexadecimal and VersionFilePart content lists each
            // byte in decimal inside brackets, so 10 and 255 give "[10,255]". Empty content leaves
            // ContentAsString null.
            message.SetContentAsString();

            Assert.Equal(expected, message.ContentAsString);
        }

        [Fact]
        public void Request_RetryCount_IsTheDepthOfTheParentChain()
        {
            // Only first comes from an entity, with id 1; second gets id 2, and third gets none.
            var first = new Request(new RequestEntity { Id = 1, Uri = "/a" }, null);
            var second = new Request { Id = 2, Parent = first };
            var third = new Request { Parent = second };

            // third → second → first has two parents, and ParentId is the direct parent's id, 2.
            Assert.Equal(2, third.RetryCount);
            Assert.Equal(2, third.CreateEntity().ParentId);

            // RetryCount follows the current chain on each read: one parent gives 1, and none
            // gives 0 with a null ParentId.
            third.Parent = first;
            Assert.Equal(1, third.RetryCount);
            third.Parent = null;
            Assert.Equal((0, (int?)null), (third.RetryCount, third.CreateEntity().ParentId));
        }
    }
}
