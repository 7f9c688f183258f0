/*
 * Checks the two ids of a report-damage to vehicle-damage link, ReportDamageId and
 * VehicleDamageId, using ValidateIntMin against 0. Both checks always run, and Validate returns
 * IsValid.
 */
using GARNODOR.BusinessObject.Validation.Resources;
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class DamageVehicleDamageValidation : ValidationService<DamageVehicleDamageEntity>
  {
    public override bool Validate(DamageVehicleDamageEntity itemToValidate)
    {
      Clear();

      ValidateId(itemToValidate.ReportDamageId, nameof(itemToValidate.ReportDamageId), false);
      ValidateId(itemToValidate.VehicleDamageId, nameof(itemToValidate.VehicleDamageId), false);

      return IsValid;
    }

    private void ValidateId(int itemToValidate, string propertyName, bool clearDictionary = true)
    {
      ClearDictionary(clearDictionary);

      // Both ids use the same message from InterventionValidationResource.
      ValidateIntMin(itemToValidate, 0, propertyName, InterventionValidationResource.NewVehicleId_Required);
    }
  }
}
