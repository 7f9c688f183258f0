/*
 * Query parameters for one client over a date window: intervention statuses to match, a list of
 * date pairs, an optional vehicle id and a list of wheeler ids.
 */
using System;
using System.Collections.Generic;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class EcolibriRequest
    {
        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }

        public int IdClient { get; set; }

        public List<InterventionStatus> ListInterventionStatus { get; set; }

        public List<KeyValuePair<DateTime, DateTime>> Dates { get; set; }

        public int? VehicleId { get; set; }

        public List<int> WheelerIDs { get; set; }
    }
}
