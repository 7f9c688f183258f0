/*
 * Data item for one extra service: its kind and quantity, plus the vehicle, organization and
 * parking it applies to. Billing export requests carry a list of these.
 */
using DaldeZo.Library.Notify;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class AdditionalService
    {
        public double Quantity { get; set; }

        public ServiceName ServiceName { get; set; }

        public int VehicleId { get; set; }

        public string OrganizationName { get; set; }

        public int ParkingId { get; set; }
    }
}
