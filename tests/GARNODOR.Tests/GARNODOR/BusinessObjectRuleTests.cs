/*
 * Unit tests for the GARNODOR business objects and their validators. They cover service prices,
 * housing-type conversions, damage and history bounds, and every value of the entity enums against
 * the validators that bound them. Objects are built from entities or left empty. Validators are
 * reached through ValidationService, whose Validate returns the verdict and whose Errors maps
 * field names to messages. Named gathers enum values with aliases dropped, so each underlying
 * value is tried once.
 */
using System;
using System.Linq;
using EMobility.Entities;
using GARNODOR.BusinessObject;
using GARNODOR.BusinessObject.Resources;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using Xunit;

namespace GARNODOR.Tests.GARNODOR
{
    /// <summary>
    /// Price arithmetic and housing-type conversions between the two enums.
    /// </summary>
    public class ServiceAndMaterialTests
    {
        [Fact]
        public void TaxAndVat_AddsTheVatPercentage_OnlyWhenBothPartsAreSet()
        {
            // 100 before tax with 20 percent VAT gives 100 × (1 + 20/100) = 120, compared to three
            // decimals because the values are floats.
            var service = new Service(new ServiceEntity { ExTax = 100f, Vat = 20f });
            Assert.Equal(120f, service.TaxAndVat.Value, 3);
            // A clone is expected to carry both parts, so it derives the same total.
            Assert.Equal(120f, service.Clone(service).TaxAndVat.Value, 3);
            // Without Vat there is no total at all, not one equal to ExTax.
            Assert.Null(new Service(new ServiceEntity { ExTax = 100f }).TaxAndVat);
        }

        [Theory]
        [InlineData(10000.99f, true)]
        [InlineData(10001f, false)]
        public void ServiceValidation_BoundsThePriceExcludingTax(float exTax, bool valid)
        {
            var service = new Service(new ServiceEntity { ExTax = exTax });
            // The bound lies between the two rows: 10000.99 passes, and 10001 fails with
            // ExTax_TooLong as its only ExTax message.
            Assert.Equal(valid, service.ValidationService.Validate(service.CreateEntity()));
            if (!valid) Assert.Equal(ServiceValidationResource.ExTax_TooLong, Assert.Single(service.ValidationService.Errors["ExTax"]));
        }

        [Theory]
        [InlineData("MY_SCOOT", HousingTypeEmobilityEnum.MY_SCOOT)]
        [InlineData("TC", HousingTypeEmobilityEnum.TC)]
        [InlineData("unknown box", HousingTypeEmobilityEnum.ODE)]
        [InlineData(null, HousingTypeEmobilityEnum.ODE)]
        public void GetHousingType_ParsesTheNameOrFallsBackToODE(string value, HousingTypeEmobilityEnum expected)
        {
            // A known name parses to its value, and an unknown name or null falls back to ODE
            // rather than throwing.
            Assert.Equal(expected, Material.GetHousingType(value));
        }

        [Theory]
        [InlineData(HousingTypeEmobilityEnum.REALSTICS_S, HousingTypeEntityEnum.REALSTICS_S)]
        [InlineData(HousingTypeEmobilityEnum.MY_SCOOT, HousingTypeEntityEnum.MY_SCOOT)]
        [InlineData(HousingTypeEmobilityEnum.ODE, HousingTypeEntityEnum.TC)]
        public void GetHousingTypeEntityEnum_MapsByName(HousingTypeEmobilityEnum housingType, HousingTypeEntityEnum expected)
        {
            // Conversion goes by name, and ODE is expected to become TC.
            Assert.Equal(expected, Material.GetHousingTypeEntityEnum(housingType));
        }
    }

    /// <summary>
    /// Values the entity constructors must keep, and the bounds the damage and history validators
    /// apply.
    /// </summary>
    public class MendedSlipTests
    {
        [Fact]
        public void Person_FromEntityKeepsTheSecondaryPhoneNumber()
        {
            Assert.Equal("0600", new Person(new PersonEntity { SecondaryPhoneNumber = "0600" }).SecondaryPhoneNumber);
        }

        [Fact]
        public void VehicleDamage_FromEntityKeepsItsDates()
        {
            var created = new DateTime(2021, 3, 4);
            var damage = new VehicleDamage(new VehicleDamageEntity { CreatedDate = created, UpdatedDate = created.AddDays(1) });
            // UpdatedDate is nullable, hence the cast in the expected tuple.
            Assert.Equal((created, (DateTime?)created.AddDays(1)), (damage.CreatedDate, damage.UpdatedDate));
        }

        [Theory]
        [InlineData(DamagePosition.UNKNOWN, DamageSide.UNKNOWN, DamageKind.DEPRECIATIVE, null)]
        [InlineData(DamagePosition.BAD_PARK, DamageSide.UNKNOWN, DamageKind.BOTH_TYPE, null)]
        [InlineData((DamagePosition)5, DamageSide.ERROR, DamageKind.UNKNOWN, "Position")]
        [InlineData(DamagePosition.ERROR, (DamageSide)3, DamageKind.UNKNOWN, "Side")]
        [InlineData(DamagePosition.ERROR, DamageSide.ERROR, (DamageKind)7, "Kind")]
        public void VehicleDamageValidation_ReportsEachBoundWithItsOwnMessage(DamagePosition position, DamageSide side, DamageKind kind, string key)
        {
            // Each out-of-range cast (5, 3 or 7) is expected to raise only its own field's key,
            // while named values, ERROR and UNKNOWN included, raise none.
            var validation = new VehicleDamage().ValidationService;
            validation.Validate(new VehicleDamageEntity { Position = position, Side = side, Kind = kind });
            Assert.Equal(key == null ? new string[0] : new[] { key }, validation.Errors.Keys);
            // Only the Side row checks the message: Side_Required is reported even though a value
            // is present but out of range.
            if (key == "Side") Assert.Equal(VehicleDamageValidationResource.Side_Required, Assert.Single(validation.Errors[key]));
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData(ValidationInterventionExceptionType.HousingVehicleIdleOpenError, true)]
        [InlineData((ValidationInterventionExceptionType)1000, false)]
        [InlineData((ValidationInterventionExceptionType)0, false)]
        public void HousingActionHistoryValidation_BoundsTheErrorCode(ValidationInterventionExceptionType? errorType, bool valid)
        {
            // The other fields hold valid values, so ErrorType alone decides. Null and a named
            // code pass, while 0 and 1000 fall outside the range the enum test below checks.
            var history = new HousingActionHistory(new HousingActionHistoryEntity { ActionType = HousingActionTypeEntity.Open, HousingNumber = "H1", InterventionId = 1, ErrorType = errorType });
            Assert.Equal(valid, history.ValidationService.Validate(history.CreateEntity()));
        }
    }

    public class EntityEnumBoundsTests
    {
        /// <summary>
        /// Enum.GetValues lists an aliased value once per name, so Distinct keeps each value once;
        /// AppSpellings shows which names are aliases.
        /// </summary>
        private static T[] Named<T>() => Enum.GetValues(typeof(T)).Cast<T>().Distinct().ToArray();

        [Fact]
        public void EveryNamedBoxActionAndStatus_PassesTheHousingActionValidator()
        {
            var validation = new HousingAction().ValidationService;
            // Every type and status pairing is tried, and the message names any pairing that
            // fails.
            foreach (var type in Named<HousingActionTypeEntity>())
                foreach (var status in Named<HousingActionStatusEntity>())
                    Assert.True(validation.Validate(new HousingActionEntity { ActionType = type, Status = status, Date = DateTime.Today, HousingNumber = "H1", InterventionId = 1 }), $"{type} {status}");
            // 3 is not a named status, so an otherwise valid action fails.
            Assert.False(validation.Validate(new HousingActionEntity { Status = (HousingActionStatusEntity)3, ActionType = HousingActionTypeEntity.Open, Date = DateTime.Today, HousingNumber = "H1", InterventionId = 1 }));
        }

        [Fact]
        public void EveryErrorCode_FitsTheHistoryRange_AndEachNameHasItsOwnValue()
        {
            var names = Enum.GetNames(typeof(ValidationInterventionExceptionType));
            // Equal counts of names and distinct values mean no two error names share a value.
            Assert.Equal(names.Length, Named<ValidationInterventionExceptionType>().Length);
            // Every code must fit between 1 and 802, the range a history's ErrorType is checked
            // against.
            Assert.All(Named<ValidationInterventionExceptionType>(), code => Assert.InRange((short)code, (short)1, (short)802));
        }

        [Fact]
        public void AppSpellings_NameTheSameValues()
        {
            // Each pair is one value under two names, which is why Named removes duplicates.
            Assert.Equal(HousingActionStatusEntity.PENDING, HousingActionStatusEntity.BeingProcessed);
            Assert.Equal(HousingActionStatusEntity.DONE, HousingActionStatusEntity.Successful);
            Assert.Equal(HousingActionTypeEntity.Open, HousingActionTypeEntity.OPEN);
            Assert.Equal(InterventionType.SAV, InterventionType.Sav);
            Assert.Equal(InterventionStatus.CANCELED, InterventionStatus.Cancelled);
            Assert.Equal(StatusDamageReport.Done, StatusDamageReport.Vehicule_recupere);
        }

        [Fact]
        public void MaterialEnums_StayWithinTheirValidators()
        {
            var validation = new InterventionMaterial().ValidationService;
            foreach (var reader in Named<BadgeReaderType>())
                Assert.True(validation.Validate(new InterventionMaterialEntity { Number = "1", BadgeReaderType = reader, HousingType = HousingTypeEntityEnum.REALSTICS_S }), reader.ToString());
            Assert.False(validation.Validate(new InterventionMaterialEntity { Number = "1", HousingType = HousingTypeEntityEnum.TC }));
            Assert.Equal(InterventionMaterialValidationResource.HousingType_Unbound, Assert.Single(validation.Errors["HousingType"]));

            var operators = new PhoneOperator().ValidationService;
            Assert.All(Named<Operator>(), op => Assert.True(operators.Validate(new PhoneOperatorEntity { Operator = op })));
            // Each named operator passes, while an entity left at its defaults fails.
            Assert.False(operators.Validate(new PhoneOperatorEntity()));
        }
    }
}
