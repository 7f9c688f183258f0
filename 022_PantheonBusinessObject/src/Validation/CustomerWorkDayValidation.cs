/*
 * Validates a work-day entity by requiring its start time to be strictly before its stop time.
 */
using DaldeZo.Library.Validation;
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;

namespace Pantheon.BusinessObject.Validation;

public class CustomerWorkDayValidation : ValidationService<CustomerWorkDayEntity>
{
    public override bool Validate(CustomerWorkDayEntity itemToValidate)
    {
        Clear();

        ValidateTimeStart(itemToValidate.TimeStart, itemToValidate.TimeStop, nameof(itemToValidate.TimeStop), false);

        return IsValid;
    }

    private void ValidateTimeStart(System.TimeSpan timeStart, System.TimeSpan timeStop, string propertyName, bool clearDictionary = true)
    {
        ClearDictionary(clearDictionary);

        // Equal times fail too: 09:00 to 09:00 is an error, while 09:00 to 17:00 passes. The error
        // is always keyed to TimeStart.
        if (timeStart >= timeStop )
        {
            AddError(nameof(CustomerWorkDayEntity.TimeStart), CustomerWorkDayResource.TimeStart_Incorrect);
        }
    }
}
