/*
 * Business objects for a group of customers and for each customer-to-group link. Both are built
 * from their entities and turned back into them through CreateEntity, and each assigns its own
 * validator in every constructor. The group's Customers and Services lists and the link's
 * navigation objects live only in memory. Neither entity conversion reads or writes them.
 */
using DaldeZo.Library.Notify;
using Pantheon.BusinessObject;
using System.Collections.Generic;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class CustomerGroup : BaseBusinessObject<CustomerGroupEntity>
    {
        private List<CustomerGroupCustomer> customers;

        private string description;

        private int id;

        private string name;

        private List<Service> services;

        public CustomerGroup()
        {
            ValidationService = new CustomerGroupValidation();
        }

        /// <summary>
        /// Reads only scalar columns, so Customers and Services stay null until set elsewhere. A
        /// null entity throws in the base constructor before this body runs.
        /// </summary>
        public CustomerGroup(CustomerGroupEntity entity) : base(entity)
        {
            ValidationService = new CustomerGroupValidation();
            Id = entity.Id;
            Name = entity.Name;
            Description = entity.Description;
            CreatedDate = entity.CreatedDate;
            UpdatedDate = entity.UpdatedDate;
        }

        public List<CustomerGroupCustomer> Customers { get => customers; set => Set(ref customers, value); }

        public string Description { get => description; set => Set(ref description, value); }

        public int Id { get => id; set => Set(ref id, value); }

        public string Name { get => name; set => Set(ref name, value); }

        public List<Service> Services { get => services; set => Set(ref services, value); }

        /// <summary>
        /// Maps only id, name, description and dates. Changes to Customers, Services or EditedBy
        /// are not carried into the entity.
        /// </summary>
        public override CustomerGroupEntity CreateEntity()
        {
            return new CustomerGroupEntity
            {
                Id = Id,
                Name = Name,
                Description = Description,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }
    }

    public class CustomerGroupCustomer : BaseBusinessObject<CustomerGroupCustomerEntity>
    {
        private CustomerGroup customerGroup;

        private int idCustomer;

        private Customer customer;

        private int idCustomerGroup;

        public CustomerGroupCustomer()
        {
            ValidationService = new CustomerGroupCustomerValidation();
        }

        /// <summary>
        /// Copies only the two ids. CustomerGroup and Customer stay null, so callers that need them
        /// must assign them after construction.
        /// </summary>
        public CustomerGroupCustomer(CustomerGroupCustomerEntity entity) : base(entity)
        {
            ValidationService = new CustomerGroupCustomerValidation();
            IdCustomerGroup = entity.IdCustomerGroup;
            IdCustomer = entity.IdCustomer;
            CreatedDate = entity.CreatedDate;
            UpdatedDate = entity.UpdatedDate;
        }

        /// <summary>
        /// Setting CustomerGroup or Customer does not change IdCustomerGroup or IdCustomer. Only
        /// the ids reach the entity, so they must be set directly.
        /// </summary>
        public CustomerGroup CustomerGroup { get => customerGroup; set => Set(ref customerGroup, value); }

        public int IdCustomer { get => idCustomer; set => Set(ref idCustomer, value); }

        public Customer Customer { get => customer; set => Set(ref customer, value); }

        public int IdCustomerGroup { get => idCustomerGroup; set => Set(ref idCustomerGroup, value); }

        /// <summary>
        /// No Id is set on the entity. The link is expressed only by the pair IdCustomer and
        /// IdCustomerGroup, plus the dates.
        /// </summary>
        public override CustomerGroupCustomerEntity CreateEntity()
        {
            return new CustomerGroupCustomerEntity
            {
                IdCustomer = IdCustomer,
                IdCustomerGroup = IdCustomerGroup,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }
    }
}
