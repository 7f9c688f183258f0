/*
 * Validates a historic code entry by comparing InterventionId and CodeError to 0 with
 * ValidateIntLower, each with its own message. Both checks run on every call in that order, and
 * Validate returns IsValid.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class HistoricCodeValidationInterventionValidation : ValidationService<HistoricCodeValidationInterventionEntity>
  {
    public override bool Validate(HistoricCodeValidationInterventionEntity itemToValidate)
    {
      Clear();

      ValidateInterventionId(itemToValidate.InterventionId, nameof(itemToValidate.InterventionId));
      ValidateCodeError(itemToValidate.CodeError, nameof(itemToValidate.CodeError));

      return IsValid;
    }

    private void ValidateCodeError(short itemToValidate, string propertyName)
    {
      // CodeError is a short, passed to ValidateIntLower just like the int InterventionId.
      ValidateIntLower(itemToValidate, 0, propertyName, HistoricCodeValidationInterventionValidationResource.CodeError_Required);
    }

    private void ValidateInterventionId(int itemToValidate, string propertyName)
    {
      ValidateIntLower(itemToValidate, 0, propertyName, HistoricCodeValidationInterventionValidationResource.InterventionId_Required);
    }
  }
}
