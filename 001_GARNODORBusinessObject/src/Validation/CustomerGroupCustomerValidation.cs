/*
 * Validator that applies no rules: Validate only calls Clear, then returns IsValid.
 */
using GARNODOR.Entities;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject.Validation
{
  public class CustomerGroupCustomerValidation : ValidationService<CustomerGroupCustomerEntity>
  {
    public override bool Validate(CustomerGroupCustomerEntity itemToValidate)
    {
      Clear();

      return IsValid;
    }
  }
}
