/*
 * Validates one history record of a housing action: action type, housing number, intervention id,
 * status and an optional error type. Validate runs all five checks in order with no early exit, so
 * one call can record several errors, and then returns IsValid. The rules match
 * HousingActionValidation, except that there is no date check and the error-type check is added.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class HousingActionHistoryValidation : ValidationService<HousingActionHistoryEntity>
  {
    public override bool Validate(HousingActionHistoryEntity itemToValidate)
    {
      Clear();

      ValidateActionType(itemToValidate.ActionType, nameof(itemToValidate.ActionType));
      ValidateHousingNumber(itemToValidate.HousingNumber, nameof(itemToValidate.HousingNumber));
      ValidateInterventionId(itemToValidate.InterventionId, nameof(itemToValidate.InterventionId));
      ValidateStatus(itemToValidate.Status, nameof(itemToValidate.Status));
      ValidateErrorType(itemToValidate.ErrorType, nameof(itemToValidate.ErrorType));

      return IsValid;
    }

    /// <summary>
    /// An absent error type is allowed; when set, its value must be within 1 to 802.
    /// </summary>
    private void ValidateErrorType(ValidationInterventionExceptionType? itemToValidate, string propertyName)
    {
      if (itemToValidate != null)
      {
        ValidateShortRange((short)itemToValidate, 1, 802, propertyName, HousingActionValidationResource.HousingHistoryErrorType_NotInRange);
      }
    }

    private void ValidateActionType(HousingActionTypeEntity itemToValidate, string propertyName)
    {
      // The enum is cast to byte and must fall within 1 to 14, so an unset value of 0 fails.
      ValidateByteRange((byte)itemToValidate, 1, 14, propertyName, HousingActionValidationResource.ActionType_Required);
    }

    private void ValidateHousingNumber(string itemToValidate, string propertyName)
    {
      // The length limit of 20 is checked only when the required check returns true, so a missing
      // number yields one error, not two.
      if (ValidateStringRequired(itemToValidate, propertyName, HousingActionValidationResource.HousingNumber_Required))
      {
        ValidateStringLength(itemToValidate, 20, propertyName, HousingActionValidationResource.HousingNumber_TooLong);
      }
    }

    private void ValidateInterventionId(int itemToValidate, string propertyName)
    {
      // An id of 0 or below fails; any positive int passes.
      ValidateIntRange(itemToValidate, 1, int.MaxValue, propertyName, HousingActionValidationResource.InterventionId_Required);
    }

    private void ValidateStatus(HousingActionStatusEntity itemToValidate, string propertyName)
    {
      // Statuses PENDING to FAILED are accepted, so the default PENDING passes.
      ValidateByteRange((byte)itemToValidate, (byte)HousingActionStatusEntity.PENDING, (byte)HousingActionStatusEntity.FAILED, propertyName, HousingActionValidationResource.Status_Required);
    }
  }
}
