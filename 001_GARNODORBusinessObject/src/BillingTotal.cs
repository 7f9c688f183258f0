/*
 * Per-customer total in an export. It holds customer and organization names and two lists of Type
 * entries, one for license types and one for rentals.
 */
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class BillingTotal
    {
        public short PantheonCustomerId { get; set; }

        public string CustomerName { get; set; }

        public string OrganizationName { get; set; }

        public List<Type> LicenseTypeNumber { get; set; }

        public List<Type> Rental { get; set; }
    }
}
