/*
 * A named customer group with a description; CustomerGroupCustomerEntity adds customers.
 */
namespace GARNODOR.Entities
{
    public class CustomerGroupEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
