/*
 * Validates a housing action. The action type must be within 1 to 14 and Date must be set. The
 * housing number must be present with a length of at most 20, the intervention id must be
 * positive, and the status must lie between PENDING and FAILED. Every check runs on each call, and
 * Validate returns IsValid.
 */
using GARNODOR.Entities;
using GARNODOR.BusinessObject.Validation.Resources;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject.Validation
{
  public class HousingActionValidation : ValidationService<HousingActionEntity>
  {
    public override bool Validate(HousingActionEntity itemToValidate)
    {
      Clear();

      ValidateActionType(itemToValidate.ActionType, nameof(itemToValidate.ActionType));
      ValidateDate(itemToValidate.Date, nameof(itemToValidate.Date));
      ValidateHousingNumber(itemToValidate.HousingNumber, nameof(itemToValidate.HousingNumber));
      ValidateInterventionId(itemToValidate.InterventionId, nameof(itemToValidate.InterventionId));
      ValidateStatus(itemToValidate.Status, nameof(itemToValidate.Status));

      return IsValid;
    }

    private void ValidateActionType(HousingActionTypeEntity itemToValidate, string propertyName)
    {
      ValidateByteRange((byte)itemToValidate, 1, 14, propertyName, HousingActionValidationResource.ActionType_Required);
    }

    private void ValidateDate(DateTime itemToValidate, string propertyName)
    {
      // default(DateTime) is what an unassigned DateTime holds, so this rejects a Date that was
      // never set; any other value, past or future, passes.
      if (itemToValidate == default(DateTime))
      {
        AddError(propertyName, HousingActionValidationResource.Date_Required);
      }
    }

    private void ValidateHousingNumber(string itemToValidate, string propertyName)
    {
      if (ValidateStringRequired(itemToValidate, propertyName, HousingActionValidationResource.HousingNumber_Required))
      {
        ValidateStringLength(itemToValidate, 20, propertyName, HousingActionValidationResource.HousingNumber_TooLong);
      }
    }

    private void ValidateInterventionId(int itemToValidate, string propertyName)
    {
      ValidateIntRange(itemToValidate, 1, int.MaxValue, propertyName, HousingActionValidationResource.InterventionId_Required);
    }

    private void ValidateStatus(HousingActionStatusEntity itemToValidate, string propertyName)
    {
      // Casting to byte compares the enum's numeric values, so the check relies on PENDING and
      // FAILED bounding every allowed status.
      ValidateByteRange((byte)itemToValidate, (byte)HousingActionStatusEntity.PENDING, (byte)HousingActionStatusEntity.FAILED, propertyName, HousingActionValidationResource.Status_Required);
    }
  }
}
