/*
 * Records, for each customer, a vehicle model type and whether it requires a license.
 */
using Wheeler.Entities;

namespace Pantheon.Entities
{
    public class CustomerVehicleEntity : BaseEntity
    {
        public short CustomerId { get; set; }

        public CustomerEntity Customer { get; set; }
        public VehicleModelType VehicleModelType { get; set; }
        public bool RequireLicense { get; set; }
    }
}
