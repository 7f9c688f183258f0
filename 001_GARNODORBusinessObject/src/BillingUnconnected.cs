/*
 * One unconnected line of a totals export: customer, organization, registration, an active flag,
 * the parking as text, and the cost center.
 */
namespace GARNODOR.BusinessObject
{
    public class BillingUnconnected
    {
        public short PantheonCustomerId { get; set; }

        public string CustomerName { get; set; }

        public string OrganizationName { get; set; }

        public string RegistrationNumber { get; set; }

        public bool Active { get; set; }

        public string Parking { get; set; }

        public string CostCenter { get; set; }
    }
}
