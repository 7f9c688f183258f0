/*
 * Checks a housing structure message entity: its order has a lower bound of -1 and its housing
 * structure id a lower bound of 0. Validate clears once, runs both checks with false and returns
 * IsValid.
 */
using EMobility.Entities;
using EMobility.BusinessObject.Resources.Housing;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject.Validation
{
    public class HousingStructureMessageValidation : ValidationService<HousingStructureMessageEntity>
    {
        public override bool Validate(HousingStructureMessageEntity itemToValidate)
        {
            Clear();

            ValidateOrder(itemToValidate.Order, nameof(itemToValidate.Order), false);
            // The id is validated, but errors are keyed under the HousingStructure name.
            ValidateHousingStructure(itemToValidate.HousingStructureId, nameof(itemToValidate.HousingStructure), false);

            return IsValid;
        }

        public void ValidateOrder(short itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, -1, propertyName, HousingStructureMessageResource.Order_Length);
        }

        public void ValidateHousingStructure(int itemToValidate, string propertyName, bool clearDictionary = true)
        {
            ClearDictionary(clearDictionary);

            ValidateIntMin(itemToValidate, 0, propertyName, HousingStructureMessageResource.HousingStructure_Required);
        }
    }
}
