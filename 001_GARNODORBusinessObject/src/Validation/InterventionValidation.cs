/*
 * Validates an intervention entity against rules that depend on each other: the intervention type,
 * its start date and the vehicle mode decide which fields are required, forbidden or only
 * length-limited. Validate clears earlier results once, then runs one helper per field, passing
 * false for clearDictionary so that no helper's ClearDictionary call gets true after that Clear.
 * Each helper records errors against the property name it is given, and the result is IsValid
 * after all of them have run. ValidateLocationId is public and separate from Validate, so callers
 * run it on its own with the list of allowed location ids.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;
using System;
using System.Linq;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject.Validation
{
    public class InterventionValidation : ValidationService<InterventionEntity>
    {

        /// <summary>
        /// Fields are passed with their nameof names so errors are keyed to the entity property
        /// that failed; every check runs, so one call gathers all errors.
        /// </summary>
        public override bool Validate(InterventionEntity itemToValidate)
        {
            this.Clear();
            // Renting time is checked only when it has a value.
            if (itemToValidate.RentingTime.HasValue) ValidateRentingTime(itemToValidate.RentingTime.Value, nameof(itemToValidate.RentingTime));
            ValidateVehicleMode(itemToValidate.VehicleMode, nameof(itemToValidate.VehicleMode), false);
            ValidateType(itemToValidate.Type, nameof(itemToValidate.Type), false);
            ValidatePhoneNumber(itemToValidate.PhoneNumber, nameof(itemToValidate.PhoneNumber), false);
            ValidateClient(itemToValidate.IdClient, nameof(itemToValidate.IdClient), false);
            ValidateStatus(itemToValidate.Status, itemToValidate.StartDate, nameof(itemToValidate.Status), false);
            ValidateLORMEVEXDestinationLocation(itemToValidate.LORMEVEXDestinationLocationId, itemToValidate.VehicleMode, nameof(itemToValidate.LORMEVEXDestinationLocationId), false);
            ValidateLORMEVEXLocation(itemToValidate.LORMEVEXLocationId, nameof(itemToValidate.LORMEVEXLocationId), false);
            ValidateNewVehicleId(itemToValidate.NewVehicleId, nameof(itemToValidate.NewVehicleId), false);
            ValidateContactName(itemToValidate.ContactName, nameof(itemToValidate.ContactName), false);
            ValidateEcoboxNumber(itemToValidate.EcoboxNumber, itemToValidate.StartDate, nameof(itemToValidate.EcoboxNumber), false);
            ValidateNewEcoboxNumber(itemToValidate.NewEcoboxNumber,itemToValidate.StartDate, itemToValidate.Type, nameof(itemToValidate.NewEcoboxNumber), false);
            ValidatePerson(itemToValidate.PersonId, itemToValidate.Type, itemToValidate.StartDate, nameof(itemToValidate.PersonId), false); 
            ValidateSecondContactName(itemToValidate.SecondContactName, nameof(itemToValidate.SecondContactName), false);
            ValidateSecondPhoneNumber(itemToValidate.SecondPhoneNumber, nameof(itemToValidate.SecondPhoneNumber), false);
            ValidateComment(itemToValidate.Comment, nameof(itemToValidate.Comment), false);
            ValidateNote(itemToValidate.Note, nameof(itemToValidate.Note), false);
            // Swap and inverse interventions involve two vehicles, so an old vehicle id is
            // required and must differ from the new one.
            if (itemToValidate.Type == InterventionType.SWAP || itemToValidate.Type == InterventionType.INVERSE)
            {
                ValidateOldVehicleId(itemToValidate.OldVehicleId, nameof(itemToValidate.OldVehicleId), false);
                ValidateSameVehicle(itemToValidate.NewVehicleId, itemToValidate.OldVehicleId);
            }
            // For every other type the old vehicle id must be left null; any value, even a
            // positive one, adds OldVehicleId_NotRequired.
            if (itemToValidate.Type != InterventionType.SWAP && itemToValidate.Type != InterventionType.INVERSE)
            {
                if (itemToValidate.OldVehicleId != null) AddError(nameof(itemToValidate.OldVehicleId), InterventionValidationResource.OldVehicleId_NotRequired);
            }
            return IsValid;
        }

        /// <summary>
        /// Adds LocationId_Error when the id is not in the given list, keyed by an empty property
        /// name rather than a field name; an empty list rejects every id. It does not call Clear,
        /// so its error is added to whatever this instance already holds.
        /// </summary>
        public void ValidateLocationId(int itemToValidate, List<int> locationIds)
        {
            if (!locationIds.Contains(itemToValidate))
            {
                AddError(String.Empty, InterventionValidationResource.LocationId_Error);
            }
        }
        /// <summary>
        /// IdClient is a non-nullable int, so the client is always passed to the bound check
        /// against 0, with no skip for a missing value.
        /// </summary>
        private void ValidateClient(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateIntMin(itemToValidate, 0, propertyName, InterventionValidationResource.Client_Required);
        }

        /// <summary>
        /// Comment, like Note, is optional and only limited to 200 characters.
        /// </summary>
        private void ValidateComment(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 200, propertyName, InterventionValidationResource.Comment_TooLong);
        }

        /// <summary>
        /// Contact name and second contact name share the 100-character limit and have no required
        /// check.
        /// </summary>
        private void ValidateContactName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 100, propertyName, InterventionValidationResource.ContactName_TooLong);
        }

        /// <summary>
        /// Once a start date is set, the Ecobox number becomes required and then limited to 12
        /// characters; without a start date only the 12-character limit applies.
        /// </summary>
        private void ValidateEcoboxNumber(string itemToValidate, DateTime? startDate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if(startDate != null)
            {
                if (ValidateStringRequired(itemToValidate,propertyName,InterventionValidationResource.EcoboxNumber_Required))
                {
                    ValidateStringLength(itemToValidate,12,propertyName,InterventionValidationResource.EcoboxNumber_TooLong);
                }
            }
            else
            {
                ValidateStringLength(itemToValidate, 12, propertyName, InterventionValidationResource.EcoboxNumber_TooLong);
            }
        }

        /// <summary>
        /// The destination location is not checked at all for KERLINK_ODE vehicles; for every other
        /// mode it goes through the bound check against 0.
        /// </summary>
        private void ValidateLORMEVEXDestinationLocation(int itemToValidate, VehicleMode vehicleMode,string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (VehicleMode.KERLINK_ODE != vehicleMode)
            {
                ValidateIntMin(itemToValidate, 0, propertyName, InterventionValidationResource.DestinationLocation_Required);
            }
            
        }

        private void ValidateLORMEVEXLocation(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateIntMin(itemToValidate, 0, propertyName, InterventionValidationResource.Location_Required);
        }

        /// <summary>
        /// Rejects values equal to the maximum as well as above it: with a max of 120, 119.9 passes
        /// and 120.0 adds the error. Returns false only when it added an error.
        /// </summary>
        private bool ValidateFloatMax(float itemToValidate, float maxValue, string propertyName,string resource)
        {
            if (itemToValidate >= maxValue)
            {
                AddError(propertyName, resource);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Three cases by type and start date: CHANGE_ODE_KERLINK or INVERSE with a start date
        /// makes the new Ecobox number required and at most 12 characters; those same types without
        /// a start date get only the length limit; any other type must leave it null or empty, or
        /// NewEcoboxNumber_KerlinkOde is added.
        /// </summary>
        private void ValidateNewEcoboxNumber(string itemToValidate, DateTime? startDate, InterventionType type, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if(startDate != null && (type == InterventionType.CHANGE_ODE_KERLINK || type == InterventionType.INVERSE))
            {
                if(ValidateStringRequired(itemToValidate, propertyName, InterventionValidationResource.NewEcoboxNumber_Required))
                {
                    ValidateStringLength(itemToValidate, 12, propertyName, InterventionValidationResource.NewEcoboxNumber_TooLong);
                }
            }
            else if(type == InterventionType.INVERSE || type == InterventionType.CHANGE_ODE_KERLINK)
            {
                ValidateStringLength(itemToValidate, 12, propertyName, InterventionValidationResource.NewEcoboxNumber_TooLong);
            }
            else
            {
                if (!string.IsNullOrEmpty(itemToValidate))
                {
                    AddError(propertyName, InterventionValidationResource.NewEcoboxNumber_KerlinkOde);
                }
            }
        }

        /// <summary>
        /// NewVehicleId is a non-nullable int, so it is checked against 0 for every intervention
        /// type.
        /// </summary>
        private void ValidateNewVehicleId(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateIntMin(itemToValidate, 0, propertyName, InterventionValidationResource.NewVehicleId_Required);
        }

        private void ValidateNote(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 200, propertyName, InterventionValidationResource.Note_TooLong);
        }

        /// <summary>
        /// Called only for SWAP and INVERSE; a null id adds OldVehicleId_Required directly, and a
        /// set id goes through the bound check with the same message.
        /// </summary>
        private void ValidateOldVehicleId(int? itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (itemToValidate.HasValue)
            {
                ValidateIntMin(itemToValidate.Value, 0, propertyName, InterventionValidationResource.OldVehicleId_Required);
            }
            else
            {
                AddError(propertyName, InterventionValidationResource.OldVehicleId_Required);
            }
                    
        }

        /// <summary>
        /// Types ECO_BOX_TO_VEH and VEH_TO_VEH skip the person entirely. For the others, a start
        /// date with no person adds Person_Required, and a set person id is bound-checked against 0
        /// whether or not there is a start date. With no start date and no person, nothing is
        /// added.
        /// </summary>
        private void ValidatePerson(int? itemToValidate,InterventionType interventionType, DateTime? startDate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (interventionType != InterventionType.ECO_BOX_TO_VEH && interventionType != InterventionType.VEH_TO_VEH)
            {
                if (startDate.HasValue && itemToValidate == null)
                {
                    AddError(propertyName, InterventionValidationResource.Person_Required);
                }
                else if (startDate.HasValue && itemToValidate.HasValue)
                {
                    ValidateIntMin(itemToValidate.Value, 0, propertyName, InterventionValidationResource.Person_Required);
                }
                else if(itemToValidate.HasValue)
                {
                    ValidateIntMin(itemToValidate.Value, 0, propertyName, InterventionValidationResource.Person_Required);
                }
            }
            
            
        }

        /// <summary>
        /// Both intervention phone numbers are optional and share the 15-character limit.
        /// </summary>
        private void ValidatePhoneNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 15, propertyName, InterventionValidationResource.PhoneNumber_TooLong);
        }
        /// <summary>
        /// Uses the local ValidateFloatMax, so a renting time of 120 or more is rejected; its
        /// boolean result is not used here.
        /// </summary>
        private void ValidateRentingTime(float itemToValidate, string propertyName)
        {
            ValidateFloatMax(itemToValidate, 120.0f, propertyName, InterventionValidationResource.RentingTime_Length);
        }

        /// <summary>
        /// The error is keyed by the literal "sameVehicle" rather than a property name. A null old
        /// id never matches, so the error is added only when both ids are set and equal, for
        /// example new 7 and old 7.
        /// </summary>
        private void ValidateSameVehicle(int newVehicleId,int? oldVehicleId)
        {
            if (newVehicleId == oldVehicleId && oldVehicleId != null)
            {
                AddError("sameVehicle", InterventionValidationResource.Same_Vehicle);
            }
        }

        private void ValidateSecondContactName(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 100, propertyName, InterventionValidationResource.SecondContactName_TooLong);
        }

        private void ValidateSecondPhoneNumber(string itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateStringLength(itemToValidate, 15, propertyName, InterventionValidationResource.SecondPhoneNumber_TooLong);
        }

        /// <summary>
        /// The start date rules run only when the base max check against CANCELED returns true, so
        /// an out-of-range status gets one error, not two. UNKNOWN is rejected once there is a
        /// start date, and IN_PROGRESS is rejected when there is none.
        /// </summary>
        private void ValidateStatus(InterventionStatus itemToValidate, DateTime? startDate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            if (ValidateByteMax(Convert.ToByte(itemToValidate), (byte)InterventionStatus.CANCELED, propertyName, InterventionValidationResource.InterventionStatus_Invalid))
            {
                if (startDate.HasValue && itemToValidate == InterventionStatus.UNKNOWN)
                {
                    AddError(propertyName, InterventionValidationResource.InterventionStatus_Invalid);
                }
                else if(!startDate.HasValue && itemToValidate == InterventionStatus.IN_PROGRESS)
                {
                    AddError(propertyName, InterventionValidationResource.InterventionStatus_Invalid);
                }
            }

        }

        /// <summary>
        /// Converts the enum to its byte value and range-checks it between CHANGE_ODE_SEALED_BOX
        /// and VEH_TO_VEH; Convert.ToByte throws an OverflowException if the underlying value does
        /// not fit in a byte.
        /// </summary>
        private void ValidateType(InterventionType itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateByteRange(Convert.ToByte(itemToValidate), (byte)InterventionType.CHANGE_ODE_SEALED_BOX, (byte)InterventionType.VEH_TO_VEH, propertyName, InterventionValidationResource.InterventionType_Invalid);
        }

        /// <summary>
        /// Follows the same byte range pattern as the type check, bounded by BUSINESS_CAR and
        /// EColibri.
        /// </summary>
        private void ValidateVehicleMode(VehicleMode vehicleMode,string propertyName,bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);
            ValidateByteRange(Convert.ToByte(vehicleMode), (byte)VehicleMode.BUSINESS_CAR, (byte)VehicleMode.EColibri, propertyName, InterventionValidationResource.VehicleMode_Invalid);
        }
    }
}
