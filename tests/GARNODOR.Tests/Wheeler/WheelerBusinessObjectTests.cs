/*
 * Tests for Wheeler business objects: mapping vehicles, models and registrations back to entities,
 * linked objects overriding stored foreign keys, the vehicle's picture moving onto a registration,
 * validation results, car figures derived from power and fuel type, and HousingConfiguration flags
 * computed from identifier and calculation pairs. The Model and Vehicle factories build a vehicle
 * linked to a model and brand, so each test changes only what it checks. Reflection in the housing
 * tests picks properties by name, so renaming one breaks those tests at run time, not at compile
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wheeler.BusinessObject;
using Wheeler.BusinessObject.Resources;
using Wheeler.Entities;
using Xunit;

namespace GARNODOR.Tests.Wheeler
{
    public class VehicleMappingTests
    {
        /// <summary>
        /// The stored BrandId 99 differs from the linked brand's Id 3, so the assertion on BrandId
        /// shows that the linked object wins.
        /// </summary>
        private static VehicleModel Model() =>
            new VehicleModel(new VehicleModelEntity { Id = 5, Name = "Zoe", VehicleModelType = VehicleModelType.Car, BrandId = 99 },
                new Brand(new BrandEntity { Id = 3, Name = "Acme" }, new List<VehicleModelType> { VehicleModelType.Car }));

        /// <summary>
        /// VehicleModelId 99 likewise differs from the model's Id 5; the picture is passed in so
        /// tests can check it by reference.
        /// </summary>
        private static Vehicle Vehicle(byte[] picture) =>
            new Vehicle(new VehicleEntity
            {
                Id = 7, CommercialName = "Zoe", CommercialDesignation = "Zoe R110", NationalIdentificationCode = "M10RENVP",
                Year = 2020, Autonomy = 300, Active = true, Picture = picture, VehicleModelId = 99,
                CreatedDate = new DateTime(2021, 1, 2), UpdatedDate = new DateTime(2022, 3, 4),
            }, Model());

        [Fact]
        public void VehicleAndRegistration_RoundTrip_IdsFollowTheLinkedObjects()
        {
            var picture = new byte[] { 1, 2, 3 };
            var vehicle = Vehicle(picture);
            // The stored VehicleId 1 is overridden by the linked vehicle's Id 7 in the resulting
            // entity.
            var registration = new Registration(new RegistrationEntity
            {
                Id = 11, Number = "AB-123-CD", IdentificationNumber = "VF1AG000000000001",
                FirstRegistrationDate = new DateTime(2020, 5, 6), RegistrationDate = new DateTime(2021, 7, 8), VehicleId = 1,
            }, vehicle, new List<VehicleOptionType> { VehicleOptionType.CarBluetooth });

            var v = vehicle.CreateEntity();
            Assert.Equal((7, "Zoe", "Zoe R110", "M10RENVP", (short)2020, (short?)300, true), (v.Id, v.CommercialName, v.CommercialDesignation, v.NationalIdentificationCode, v.Year, v.Autonomy, v.Active));
            Assert.Equal(5, v.VehicleModelId);
            Assert.Equal((new DateTime(2021, 1, 2), (DateTime?)new DateTime(2022, 3, 4)), (v.CreatedDate, v.UpdatedDate));
            Assert.Equal(3, vehicle.VehicleModel.CreateEntity().BrandId);

            var r = registration.CreateEntity();
            Assert.Equal((11, "AB-123-CD", "VF1AG000000000001", 7), (r.Id, r.Number, r.IdentificationNumber, r.VehicleId));
            Assert.Equal((new DateTime(2020, 5, 6), new DateTime(2021, 7, 8)), (r.FirstRegistrationDate.Value, r.RegistrationDate.Value));
            // The vehicle's picture moved onto the registration.
            Assert.Same(picture, r.Picture);
            // Once moved, the vehicle no longer has a picture, so its entity's Picture is null.
            Assert.Null(vehicle.CreateEntity().Picture);
        }

        [Fact]
        public void Registration_KeepsItsOwnPicture_AndMovesNothingWhenAskedNotTo()
        {
            var own = new byte[] { 9 };
            var vehicle = Vehicle(new byte[] { 1 });
            // A registration that brings its own picture keeps it, and the vehicle's picture is
            // still cleared.
            Assert.Same(own, new Registration(new RegistrationEntity { Picture = own }, vehicle, null).Picture);
            Assert.Null(vehicle.Picture);

            var kept = Vehicle(new byte[] { 1 });
            // With setPictureIfNecessary false, nothing moves: the registration stays without a
            // picture and the vehicle keeps its own.
            Assert.Null(new Registration(new RegistrationEntity(), kept, null, setPictureIfNecessary: false).Picture);
            Assert.NotNull(kept.Picture);
        }
    }

    public class VehicleValidationTests
    {
        [Fact]
        public void ValidVehicle_Passes_InvalidOne_RecordsEachErrorUnderItsProperty()
        {
            // A model with no brand is enough for the vehicle to pass.
            var model = new VehicleModel(new VehicleModelEntity { Id = 5, Name = "Zoe" }, null);
            var vehicle = new Vehicle { CommercialName = "Zoe", CommercialDesignation = "Zoe R110", NationalIdentificationCode = "M10RENVP", Year = 2020, VehicleModel = model };
            Assert.True(vehicle.ValidationService.Validate(vehicle.CreateEntity()));
            Assert.Empty(vehicle.ValidationService.Errors);

            // Breaks every checked field: empty name, 256-character designation, year 1800, a
            // picture of 153601 bytes (one more than 150 × 1024), and no identification code or
            // model.
            var bad = new Vehicle { CommercialName = "", CommercialDesignation = new string('x', 256), Year = 1800, Picture = new byte[153601] };
            Assert.False(bad.ValidationService.Validate(bad.CreateEntity()));
            var errors = bad.ValidationService.Errors;
            Assert.Equal(new[] { "CommercialDesignation", "CommercialName", "NationalIdentificationCode", "Picture", "VehicleModel", "Year" }, errors.Keys.OrderBy(k => k));
            // An empty name reports "required" only, not a length error as well.
            Assert.Equal(new[] { VehicleResource.CommercialName_Required }, errors["CommercialName"]);
            Assert.Equal(new[] { VehicleResource.CommercialDesignation_Length }, errors["CommercialDesignation"]);
            Assert.Equal(new[] { VehicleResource.VehicleModel_Required }, errors["VehicleModel"]);
            // Only the presence of a Year message is checked, not its text.
            Assert.False(string.IsNullOrEmpty(errors["Year"].Single()));

            // A later run starts from a clean slate.
            Assert.True(bad.ValidationService.Validate(vehicle.CreateEntity()));
            Assert.Empty(bad.ValidationService.Errors);
        }
    }

    public class CarMetricsTests
    {
        [Fact]
        public void MaximalHorsePower_ConvertsKilowattsAndFollowsMaximalPower()
        {
            // 100 kW gives 136 and 55 kW gives 74.8, rounded to 75, which fits a factor of 1.36
            // with rounding to the nearest whole number; the value follows MaximalPower after it
            // changes.
            var car = new Car(new CarEntity { MaximalPower = 100 });
            Assert.Equal(136, car.MaximalHorsePower);
            car.MaximalPower = 55;
            Assert.Equal(75, car.MaximalHorsePower);
        }

        /// <summary>
        /// Rows: a stored 0 falls back to a fixed figure per fuel type, 0 for electric, and a
        /// stored 95 is used as it is; CreateEntity writes back whichever value is used.
        /// </summary>
        [Theory]
        [InlineData(CarFuelType.Diesel, 0, 107)]
        [InlineData(CarFuelType.Gasoline, 0, 109)]
        [InlineData(CarFuelType.LiquefiedPetroleumGas, 0, 113)]
        [InlineData(CarFuelType.Electric, 0, 0)]
        [InlineData(CarFuelType.Diesel, 95, 95)]
        public void CarboneDioxide_StoredFigureWins_ElseFuelDefault_WhichIsSaved(CarFuelType fuel, int stored, int expected)
        {
            var car = new Car(new CarEntity { FuelType = fuel, CarboneDioxide = stored });
            Assert.Equal(expected, car.CarboneDioxide);
            Assert.Equal(expected, car.CreateEntity().CarboneDioxide);
        }
    }

    public class HousingConfigurationTests
    {
        [Theory]
        [InlineData("Kilometer")]
        [InlineData("PercentageEnergyLeft")]
        [InlineData("AutonomyEnergyLeft")]
        [InlineData("EnergyIsCharging")]
        public void LoadedPair_MakesOnlyItsReadingComputable_AndTheModelNoPrototype(string reading)
        {
            // Sets both strings of one pair through reflection, building the property names from
            // the reading's name.
            var entity = new HousingConfigurationEntity { Name = "box" };
            typeof(HousingConfigurationEntity).GetProperty(reading + "Identifier").SetValue(entity, "0x1A");
            typeof(HousingConfigurationEntity).GetProperty(reading + "Calculation").SetValue(entity, "x*0.1");

            var configuration = new HousingConfiguration(entity, null);

            foreach (var other in new[] { "Kilometer", "PercentageEnergyLeft", "AutonomyEnergyLeft", "EnergyIsCharging" })
            {
                // Only the pair that was loaded reports CanCompute as true.
                Assert.Equal(other == reading, (bool)typeof(HousingConfiguration).GetProperty("CanCompute" + other).GetValue(configuration));
            }
            // One complete pair is enough for the vehicle to stop counting as a prototype.
            Assert.False(configuration.VehicleIsPrototype);
        }

        [Fact]
        public void BothStringsAreNeeded_AndThePrototypeFlagFollowsEachChange()
        {
            var configuration = new HousingConfiguration(new HousingConfigurationEntity { Name = "box" }, null);
            Assert.True(configuration.VehicleIsPrototype);

            configuration.KilometerIdentifier = "0x1A";
            // An identifier alone is not enough; the calculation is needed as well.
            Assert.False(configuration.CanComputeKilometer);
            Assert.True(configuration.VehicleIsPrototype);

            configuration.KilometerCalculation = "x*0.1";
            Assert.True(configuration.CanComputeKilometer);
            Assert.False(configuration.VehicleIsPrototype);

            // An empty string counts as missing, and both flags change back at once.
            configuration.KilometerCalculation = "";
            Assert.False(configuration.CanComputeKilometer);
            Assert.True(configuration.VehicleIsPrototype);
        }
    }
}
