/*
 * Link row pairing a customer group with a customer, without an Id.
 */
namespace GARNODOR.Entities
{
    public class CustomerGroupCustomerEntity : BaseEntity
    {
        public int IdCustomerGroup { get; set; }
        public int IdCustomer { get; set; }
    }
}
