/*
 * Request body for a billing export of one customer over a start-to-end date window. It carries
 * the billing number and date and a list of additional services.
 */
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class BillingExportPostRequest
    {
        public List<AdditionalService> AdditionalServices { get; set; }

        public DateTime BillingDate { get; set; }

        public string BillingNumber { get; set; }

        public short CustomerId { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }
    }
}
