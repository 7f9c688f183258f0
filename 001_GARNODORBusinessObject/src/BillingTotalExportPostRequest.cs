/*
 * Request for a totals export over a date window, covering several customers at once by their
 * short ids.
 */
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class BillingTotalExportPostRequest
    {
        public List<short> CustomerIds { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }
    }
}
