/*
 * Groups the three result lists of a totals export: per-customer totals, rentals, and unconnected
 * entries.
 */
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class BillingExportTotal
    {
        public List<BillingTotal> BillingTotals { get; set; }

        public List<BillingRental> BillingRentals { get; set; }

        public List<BillingUnconnected> BillingUnconnecteds { get; set; }
    }
}
