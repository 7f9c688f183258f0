/*
 * Records one vehicle option type chosen for a customer as a change-notifying business object
 * mapped to and from CustomerVehicleOptionEntity. Assigning Customer caches its Id, 0 when null.
 * CreateEntity writes that cached id with the option type and the base dates.
 */
using Pantheon.Entities;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.Entities;

namespace Pantheon.BusinessObject
{
    public class CustomerVehicleOption : BaseBusinessObject<CustomerVehicleOptionEntity>
    {
        public CustomerVehicleOption()
        {
        }

        public CustomerVehicleOption(CustomerVehicleOptionEntity entity, Customer customer) : base(entity)
        {
            VehicleOptionType = entity.VehicleOptionType;
            Customer = customer;
        }

        public Customer Customer
        {
            get => customer;
            set
            {
                if (this.Set(ref customer, value))
                {
                    customerId = value != null ? value.Id : (short) 0;
                }
            }
        }
        private short customerId;
        private Customer customer;

        [Display(Name = nameof(RegistrationResource.VehicleOptions_Display), ResourceType = typeof(RegistrationResource))]
        public VehicleOptionType VehicleOptionType
        {
            get => vehicleOptionType;
            set => this.Set(ref vehicleOptionType, value);
        }
        private VehicleOptionType vehicleOptionType;

        /// <summary>
        /// Uses the id cached at the last effective Customer assignment, so a later change to that
        /// customer's Id is not picked up.
        /// </summary>
        public override CustomerVehicleOptionEntity CreateEntity() => new()
        {
            CustomerId = customerId,
            VehicleOptionType = VehicleOptionType,
            CreatedDate = CreatedDate,
            UpdatedDate = UpdatedDate
        };
    }
}
