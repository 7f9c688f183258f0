/*
 * Pairs one customer with a vehicle option type from Wheeler.Entities.
 */
using Wheeler.Entities;

namespace Pantheon.Entities
{
    public class CustomerVehicleOptionEntity : BaseEntity
    {
        public short CustomerId { get; set; }

        public CustomerEntity Customer { get; set; }
        public VehicleOptionType VehicleOptionType { get; set; }
    }
}
