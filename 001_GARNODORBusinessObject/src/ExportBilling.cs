/*
 * Pairs the billing lines of an export with their per-customer totals.
 */
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class ExportBilling
    {
        public List<Billing> Billings { get; set; }

        public List<BillingTotal> BillingTotals { get; set; }
    }
}
