/*
 * Tests that an Intervention carries its stored fields, linked objects and materials into and out
 * of its entities, and that its validation files each broken rule under one error key. The mapping
 * tests fill every public InterventionEntity property by reflection with a non-default value, wrap
 * the entity with its linked objects, and expect CreateEntity to give the same values back. The
 * validation tests start from one valid entity, change one thing per case, and compare the exact
 * set of error keys that Validate leaves in Errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EMobility.Entities;
using GARNODOR.BusinessObject;
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using LORMEVEX.BusinessObject;
using Pantheon.BusinessObject;
using Wheeler.BusinessObject;
using Xunit;

namespace GARNODOR.Tests.GARNODOR
{
    public class InterventionMappingTests
    {
        // A value other than the type's default, so a field that is not carried over shows.
        private static object Sample(System.Type type, int n)
        {
            // Nullable properties are unwrapped so they get a real value rather than null, which
            // the .Value reads in the mapping test depend on.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Adding n makes values differ between properties, so two swapped fields are caught;
            // for example, an int property at index 0 gets 1, not its default 0.
            if (type == typeof(string)) return "v" + n;
            if (type == typeof(bool)) return true;
            if (type == typeof(short)) return (short)(n + 1);
            if (type == typeof(int)) return n + 1;
            if (type == typeof(float)) return n + 0.5f;
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 1).AddDays(n);
            // The last declared member differs from the zero default unless the enum has a single
            // member.
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            // Any other property type fails the test at once, so a new entity property of another
            // type means adding a case here.
            throw new NotSupportedException(type.Name);
        }

        [Fact]
        public void Intervention_RoundTripsEveryStoredFieldWithItsMaterialsAndLinks()
        {
            var entity = new InterventionEntity();
            var properties = typeof(InterventionEntity).GetProperties();
            // The property index is passed as n so each property gets a distinct value; every
            // property needs a public setter or SetValue throws.
            for (int i = 0; i < properties.Length; i++)
            {
                properties[i].SetValue(entity, Sample(properties[i].PropertyType, i));
            }
            // PersonId and OldVehicleId were just filled as nullables, so .Value cannot throw
            // here.
            var person = new Person(new PersonEntity { Id = entity.PersonId.Value, Name = "Tech" });
            var oldVehicle = new Registration { Id = entity.OldVehicleId.Value };
            var newVehicle = new Registration { Id = entity.NewVehicleId };
            var customer = new Customer { Id = entity.IdClient };
            var location = new LocationBase { Id = entity.LORMEVEXLocationId };
            var destination = new LocationBase { Id = entity.LORMEVEXDestinationLocationId };

            // The Assert.Same checks below catch any two constructor arguments swapped by
            // position, for example the location and the destination.
            var intervention = new Intervention(entity, person, newVehicle, customer, location, destination, oldVehicle);
            var sim = new Material(new MaterialEntity { Id = 3, MaterialType = MaterialType.SIM });
            var free = new PhoneOperator(new PhoneOperatorEntity { Id = 5, Operator = Operator.FREE });
            intervention.InterventionMaterials.Add(new InterventionMaterial(
                new InterventionMaterialEntity { Number = "8933", InterventionId = entity.Id, IsReference = true, BadgeReaderType = BadgeReaderType.HID, HousingType = HousingTypeEntityEnum.MY_SCOOT, SerialNumber = "SN1" },
                sim, free));

            // The code is the prefix followed by the id, the same form GetIdFromCode reverses.
            Assert.Equal(Intervention.CodePrefix + entity.Id, intervention.Code);
            Assert.Same(person, intervention.Person);
            Assert.Same(newVehicle, intervention.NewVehicle);
            Assert.Same(oldVehicle, intervention.OldVehicle);
            Assert.Same(customer, intervention.Customer);
            Assert.Same(location, intervention.Location);
            Assert.Same(destination, intervention.DestinationLocation);

            var back = intervention.CreateEntity();
            foreach (var property in properties)
            {
                // The static Equals compares the boxed values, and the property name becomes the
                // failure message, which identifies the field that was not carried back.
                Assert.True(Equals(property.GetValue(entity), property.GetValue(back)), property.Name);
            }

            // MaterialId and PhoneOperatorId are expected to come from the linked Material (3) and
            // PhoneOperator (5), since the material entity given to the constructor sets neither.
            var material = intervention.InterventionMaterials.Single().CreateEntity();
            Assert.Equal(("8933", entity.Id, 3, (int?)5, true, (BadgeReaderType?)BadgeReaderType.HID, (HousingTypeEntityEnum?)HousingTypeEntityEnum.MY_SCOOT, "SN1"),
                (material.Number, material.InterventionId, material.MaterialId, material.PhoneOperatorId, material.IsReference, material.BadgeReaderType, material.HousingType, material.SerialNumber));
        }

        [Fact]
        public void RemovingTheOldVehicleOrThePhoneOperator_WritesNoId()
        {
            // The entity starts with OldVehicleId 4, so the null check below shows that the
            // written id follows the OldVehicle property, not the loaded entity.
            var intervention = new Intervention(new InterventionEntity { OldVehicleId = 4 }, null, new Registration { Id = 4 });
            intervention.OldVehicle = null;
            Assert.Null(intervention.CreateEntity().OldVehicleId);

            // The same rule for a material: clearing PhoneOperator must clear the written
            // PhoneOperatorId.
            var material = new InterventionMaterial { PhoneOperator = new PhoneOperator { Id = 4 } };
            material.PhoneOperator = null;
            Assert.Null(material.CreateEntity().PhoneOperatorId);
        }

        [Theory]
        [InlineData("INT42", 42)]
        [InlineData(null, 0)]
        [InlineData("", 0)]
        public void GetIdFromCode_StripsThePrefix(string code, int id)
        {
            // Null and empty codes give 0 rather than throwing; "INT42" gives 42.
            Assert.Equal(id, Intervention.GetIdFromCode(code));
        }

        [Fact]
        public void Clone_CopiesValuesAndHousingInformationButSharesMaterials()
        {
            var intervention = new Intervention(new InterventionEntity { Id = 7, Type = InterventionType.SAV, Status = InterventionStatus.InProgress, VehicleMode = VehicleMode.EFleet, RentingTime = 2.5f });
            intervention.CurrentHousingInformation.HousingNumber = "H1";
            intervention.HousingType = HousingTypeEmobilityEnum.MY_SCOOT;

            // Only the housing number and housing type are set besides the entity, so these are
            // the values the clone must carry over.
            var clone = intervention.Clone();

            Assert.Equal(("INT7", 7, InterventionType.SAV, InterventionStatus.InProgress, VehicleMode.EFleet, (float?)2.5f, HousingTypeEmobilityEnum.MY_SCOOT),
                (clone.Code, clone.Id, clone.Type, clone.Status, clone.VehicleMode, clone.RentingTime, clone.HousingType));
            // The clone gets its own housing information holding the same number, so editing one
            // side leaves the other alone.
            Assert.NotSame(intervention.CurrentHousingInformation, clone.CurrentHousingInformation);
            Assert.Equal("H1", clone.CurrentHousingInformation.HousingNumber);
            // Materials are one shared list: adding to the clone's materials also changes the
            // original's.
            Assert.Same(intervention.InterventionMaterials, clone.InterventionMaterials);
        }
    }

    public class InterventionValidationTests
    {
        // Not started, so no start-date rule applies; every field within its bounds.
        private static InterventionEntity Valid() => new InterventionEntity
        {
            Type = InterventionType.CHANGE_ODE_SEALED_BOX,
            Status = InterventionStatus.UNKNOWN,
            VehicleMode = VehicleMode.BUSINESS_CAR,
            IdClient = 1,
            LORMEVEXLocationId = 1,
            LORMEVEXDestinationLocationId = 2,
            NewVehicleId = 3,
            PersonId = 4,
            EcoboxNumber = "ECO1",
        };

        [Fact]
        public void ValidIntervention_Passes()
        {
            // CreateEntity is validated, so any mapping that drops or alters a field would show up
            // here as a rule failure.
            var intervention = new Intervention(Valid());
            Assert.True(intervention.ValidationService.Validate(intervention.CreateEntity()));
            Assert.Empty(intervention.ValidationService.Errors);
        }

        [Fact]
        public void InvalidIntervention_ReportsEachFieldUnderItsOwnKey()
        {
            // Five independent faults, each expected under its own key: an unknown type, a renting
            // time at 120, an undefined VehicleMode value 7, a 201-character comment, and an old
            // vehicle on a type that does not take one.
            var entity = Valid();
            entity.Type = InterventionType.Unknow;
            entity.RentingTime = 120f;
            entity.VehicleMode = (VehicleMode)7;
            entity.Comment = new string('c', 201);
            entity.OldVehicleId = 9;
            var intervention = new Intervention(entity);

            Assert.False(intervention.ValidationService.Validate(intervention.CreateEntity()));

            var errors = intervention.ValidationService.Errors;
            // The keys are sorted before comparing, so the order in which rules report does not
            // matter, but each key must appear.
            Assert.Equal(new[] { "Comment", "OldVehicleId", "RentingTime", "Type", "VehicleMode" }, errors.Keys.OrderBy(k => k));
            // Assert.Single also proves that each field gets exactly one message.
            Assert.Equal(InterventionValidationResource.InterventionType_Invalid, Assert.Single(errors["Type"]));
            Assert.Equal(InterventionValidationResource.RentingTime_Length, Assert.Single(errors["RentingTime"]));
            Assert.Equal(InterventionValidationResource.VehicleMode_Invalid, Assert.Single(errors["VehicleMode"]));
            Assert.Equal(InterventionValidationResource.OldVehicleId_NotRequired, Assert.Single(errors["OldVehicleId"]));
            // This pins the resource text itself, so it fails if the wording in the resource
            // changes.
            Assert.Equal("Intervention type is invalid.", InterventionValidationResource.InterventionType_Invalid);
        }

        /// <summary>
        /// Each row pairs one change to the valid entity with the single error key it should raise,
        /// or null when the change must pass.
        /// </summary>
        public static IEnumerable<object[]> Rules() => new List<object[]>
        {
            // Renting time bound is exclusive.
            new object[] { (Action<InterventionEntity>)(e => e.RentingTime = 119.9f), null },
            // Type range includes both ends and the types the app works with.
            new object[] { (Action<InterventionEntity>)(e => e.Type = InterventionType.VEH_TO_VEH), null },
            new object[] { (Action<InterventionEntity>)(e => e.Type = InterventionType.Stock), null },
            new object[] { (Action<InterventionEntity>)(e => e.VehicleMode = VehicleMode.EColibri), null },
            // Status maximum is exclusive: CANCELED is refused, the states before it pass.
            new object[] { (Action<InterventionEntity>)(e => e.Status = InterventionStatus.Unachieved), null },
            new object[] { (Action<InterventionEntity>)(e => e.Status = InterventionStatus.CANCELED), "Status" },
            new object[] { (Action<InterventionEntity>)(e => e.Status = InterventionStatus.IN_PROGRESS), "Status" },
            new object[] { (Action<InterventionEntity>)(e => e.StartDate = DateTime.Today), "Status" },
            // A started intervention needs a box number and a person, except box-to-vehicle.
            new object[] { (Action<InterventionEntity>)(e => { e.StartDate = DateTime.Today; e.Status = InterventionStatus.InProgress; e.EcoboxNumber = null; }), "EcoboxNumber" },
            new object[] { (Action<InterventionEntity>)(e => { e.StartDate = DateTime.Today; e.Status = InterventionStatus.InProgress; e.PersonId = null; }), "PersonId" },
            new object[] { (Action<InterventionEntity>)(e => { e.StartDate = DateTime.Today; e.Status = InterventionStatus.InProgress; e.PersonId = null; e.Type = InterventionType.ECO_BOX_TO_VEH; }), null },
            // A destination is required except in KERLINK_ODE mode.
            new object[] { (Action<InterventionEntity>)(e => e.LORMEVEXDestinationLocationId = 0), "LORMEVEXDestinationLocationId" },
            new object[] { (Action<InterventionEntity>)(e => { e.LORMEVEXDestinationLocationId = 0; e.VehicleMode = VehicleMode.KERLINK_ODE; }), null },
            // A new box number only for a Kerlink change or an inverse, and then required once started.
            new object[] { (Action<InterventionEntity>)(e => e.NewEcoboxNumber = "N1"), "NewEcoboxNumber" },
            new object[] { (Action<InterventionEntity>)(e => { e.Type = InterventionType.CHANGE_ODE_KERLINK; e.StartDate = DateTime.Today; e.Status = InterventionStatus.InProgress; }), "NewEcoboxNumber" },
            // SWAP and INVERSE need a different old vehicle.
            new object[] { (Action<InterventionEntity>)(e => e.Type = InterventionType.SWAP), "OldVehicleId" },
            new object[] { (Action<InterventionEntity>)(e => { e.Type = InterventionType.SWAP; e.OldVehicleId = e.NewVehicleId; }), "sameVehicle" },
            new object[] { (Action<InterventionEntity>)(e => { e.Type = InterventionType.INVERSE; e.OldVehicleId = 8; e.NewEcoboxNumber = "N1"; }), null },
        };

        [Theory]
        [MemberData(nameof(Rules))]
        public void Rule_FilesItsErrorUnderTheExpectedKey(Action<InterventionEntity> change, string expectedKey)
        {
            var entity = Valid();
            change(entity);
            // Validate gets the raw entity, not one built through CreateEntity, so these rows test
            // the rules apart from the mapping.
            var validation = new Intervention().ValidationService;

            validation.Validate(entity);

            // The exact key set is compared, so a change that also trips an unrelated rule fails
            // the row.
            Assert.Equal(expectedKey == null ? new string[0] : new[] { expectedKey }, validation.Errors.Keys);
        }

        [Fact]
        public void ValidateLocationId_RejectsAnIdOutsideTheList()
        {
            // global:: is needed because GARNODOR inside this namespace would otherwise resolve to
            // GARNODOR.Tests.GARNODOR.
            var validation = new global::GARNODOR.BusinessObject.Validation.InterventionValidation();
            validation.ValidateLocationId(2, new List<int> { 1, 2 });
            // An id in the list leaves the validation valid; the call is then repeated with one
            // outside it.
            Assert.True(validation.IsValid);
            validation.ValidateLocationId(3, new List<int> { 1, 2 });
            // The location error is filed under the empty key, not a field name, and it is the
            // only error, since the first call added none.
            Assert.Equal(InterventionValidationResource.LocationId_Error, Assert.Single(validation.Errors[string.Empty]));
        }
    }
}
