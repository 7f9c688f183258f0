/*
 * Validates a vehicle damage entry by bounding its three enum fields, kind, position and side,
 * each between a lower and an upper enum value. Validate clears earlier results, runs the three
 * checks and returns IsValid. Each check casts the enum to a byte and calls the base lower and
 * upper helpers separately, with the same message for that field.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject.Validation
{
    public class VehicleDamageValidation : ValidationService<VehicleDamageEntity>
    {
        public override bool Validate(VehicleDamageEntity itemToValidate)
        {
            this.Clear();
            ValidateKind(itemToValidate.Kind, nameof(itemToValidate.Kind));
            ValidatePosition(itemToValidate.Position, nameof(itemToValidate.Position));
            ValidateSide(itemToValidate.Side, nameof(itemToValidate.Side));
            return IsValid;
         
        }

        /// <summary>
        /// Kind's lower bound is UNKNOWN; taking the maximum keeps the upper check the same
        /// whatever byte values those three members have relative to each other.
        /// </summary>
        private void ValidateKind(DamageKind itemToValidate,string propertyName)
        {
            // The largest of the three upper bounds is the limit, and a value above it adds one
            // Kind error.
            ValidateByteLower((byte)itemToValidate, Convert.ToByte(DamageKind.UNKNOWN), propertyName, VehicleDamageValidationResource.Kind_Required);
            ValidateByteUpper((byte)itemToValidate, Math.Max(Convert.ToByte(DamageKind.DEPRECIATIVE), Math.Max(Convert.ToByte(DamageKind.BOTH_TYPE), Convert.ToByte(DamageKind.MAINTENANCE))), propertyName, VehicleDamageValidationResource.Kind_Required);
        }

        /// <summary>
        /// The lower bound is the ERROR member, reported with the same Position_Required message as
        /// the upper check.
        /// </summary>
        private void ValidatePosition(DamagePosition itemToValidate, string propertyName)
        {
            // Position is checked against the larger of UNKNOWN and BAD_PARK as the upper bound.
            ValidateByteLower((byte)itemToValidate, Convert.ToByte(DamagePosition.ERROR), propertyName, VehicleDamageValidationResource.Position_Required);
            ValidateByteUpper((byte)itemToValidate, Math.Max(Convert.ToByte(DamagePosition.UNKNOWN), Convert.ToByte(DamagePosition.BAD_PARK)), propertyName, VehicleDamageValidationResource.Position_Required);
        }

        /// <summary>
        /// Side uses ERROR as the lower bound and UNKNOWN as the upper, with no Max, so UNKNOWN is
        /// the highest side value accepted.
        /// </summary>
        private void ValidateSide(DamageSide itemToValidate, string propertyName)
        {
            ValidateByteLower((byte)itemToValidate, Convert.ToByte(DamageSide.ERROR), propertyName, VehicleDamageValidationResource.Side_Required);
            ValidateByteUpper((byte)itemToValidate, Convert.ToByte(DamageSide.UNKNOWN), propertyName, VehicleDamageValidationResource.Side_Required);
        }
    }
}
