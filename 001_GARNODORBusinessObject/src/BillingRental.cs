/*
 * One rental line of a totals export: customer and organization, registration number, box, and a
 * rental period stored as a whole number.
 */
namespace GARNODOR.BusinessObject
{
    public class BillingRental
    {
        public short PantheonCustomerId { get; set; }

        public string CustomerName { get; set; }

        public string OrganizationName { get; set; }

        public string RegistrationNumber { get; set; }

        public int RentalPeriod { get; set; }

        public string Box { get; set; }
    }
}
