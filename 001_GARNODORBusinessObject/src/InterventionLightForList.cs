/*
 * Flat row for intervention lists: related objects appear only as strings (customer, location,
 * vehicles, technician), next to the code, id, status, type and flags. It holds no logic and no
 * link back to Intervention.
 */
using GARNODOR.Entities;
using System;

namespace GARNODOR.BusinessObject
{
    public class InterventionLightForList
    {
        #region properties

        public string Code { get; set; }
        public string CustomerName { get; set; }
        public string HousingNumber { get; set; }
        public int Id { get; set; }
        public string Location { get; set; }
        public string NewVehicle { get; set; }
        public string OldVehicle { get; set; }
        public DateTime? StartDate { get; set; }
        public InterventionStatus Status { get; set; }
        public string Technician { get; set; }
        public InterventionType Type { get; set; }
        public bool? IsMaterialSent { get; set; }


        public bool IsInvoiceReceived { get; set; }

        public string SerialNumber { get; set; }



        #endregion
    }
}
