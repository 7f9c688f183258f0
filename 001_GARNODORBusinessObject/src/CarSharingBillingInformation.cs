/*
 * Billing details for one car-sharing registration: assignment entity, cost center, order code,
 * organization name and Guid id, and renter name. It also holds a location id that may be null.
 */
using System;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class CarSharingBillingInformation
    {
        public string AssignmentEntity { get; set; }

        public string CostCenter { get; set; }

        public string OrderCode { get; set; }

        public int RegistrationId { get; set; }

        public string OrganizationName { get; set; }

        public string RenterName { get; set; }

        public int? LocationId { get; set; }

        public Guid OrganizationId { get; set; }
    }
}
