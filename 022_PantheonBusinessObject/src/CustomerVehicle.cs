/*
 * Records one vehicle model type a customer uses, with a flag for whether a licence is required,
 * as a change-notifying business object. The entity constructor copies both values and links the
 * customer, which caches the customer's Id. CreateEntity writes that cached id, the current values
 * and the base dates into a new entity.
 */
using Pantheon.Entities;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.Entities;

namespace Pantheon.BusinessObject
{
    public class CustomerVehicle : BaseBusinessObject<CustomerVehicleEntity>
    {
        public CustomerVehicle()
        {
        }

        public CustomerVehicle(CustomerVehicleEntity entity, Customer customer) : base(entity)
        {
            VehicleModelType = entity.VehicleModelType;
            RequireLicense = entity.RequireLicense;
            Customer = customer;
        }

        public Customer Customer
        {
            get => customer;
            set
            {
                // customerId changes only when Set returns true; a null customer stores 0.
                if (this.Set(ref customer, value))
                {
                    customerId = value != null ? value.Id : (short)0;
                }
            }
        }
        private short customerId;
        private Customer customer;

        [Display(Name = nameof(VehicleModelResource.VehicleModelType_Display), ResourceType = typeof(VehicleModelResource))]
        public VehicleModelType VehicleModelType
        {
            get => vehicleModelType;
            set => this.Set(ref vehicleModelType, value);
        }
        private VehicleModelType vehicleModelType;

        /// <summary>
        /// The display text for this flag comes from the Pantheon resource class, while the model
        /// type label uses the Wheeler one.
        /// </summary>
        [Display(Name = nameof(Pantheon.BusinessObject.Resources.CustomerVehicleResource.RequireLicense_Display), ResourceType = typeof(Pantheon.BusinessObject.Resources.CustomerVehicleResource))]
        public bool RequireLicense
        {
            get => requireLicense;
            set => this.Set(ref requireLicense, value);
        }
        private bool requireLicense;

        public override CustomerVehicleEntity CreateEntity() => new()
        {
            CustomerId = customerId,
            VehicleModelType = VehicleModelType,
            RequireLicense = RequireLicense,
            CreatedDate = CreatedDate,
            UpdatedDate = UpdatedDate
        };
    }
}
