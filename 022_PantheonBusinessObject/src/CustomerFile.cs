/*
 * Wraps a stored customer file, a type tag plus raw byte content, as a change-notifying business
 * object checked by CustomerFileValidation. It can be loaded from an entity and customer, and it
 * rebuilds a fresh entity from its current values.
 */
using DaldeZo.Library.Notify;
using Pantheon.BusinessObject.Resources;
using Pantheon.BusinessObject.Validation;
using Pantheon.Entities;
using System.ComponentModel.DataAnnotations;

namespace Pantheon.BusinessObject;

public class CustomerFile : BaseBusinessObject<CustomerFileEntity>
{
    public CustomerFile()
    {
        ValidationService = new CustomerFileValidation();
    }

    public CustomerFile(CustomerFileEntity entity, Customer customer) : base(entity)
    {
        ValidationService = new CustomerFileValidation();
        FileType = entity.FileType;
        Content = entity.Content;
        Customer = customer;
    }

    public Customer Customer
    {
        get => customer;
        set
        {
            // customerId mirrors the assigned customer's Id, or 0 for null, and is updated only
            // when Set returns true. CreateEntity reads this cached id rather than Customer.Id.
            if (this.Set(ref customer, value))
            {
                customerId = value != null ? value.Id : (short)0;
            }
        }
    }
    private short customerId;
    private Customer customer;

    [Display(Name = nameof(CustomerFileResource.CustomerFileType_Display), ResourceType = typeof(CustomerFileResource))]
    public CustomerFileType FileType 
    { 
        get => fileType;
        set => this.Set(ref fileType, value);
    }
    private CustomerFileType fileType;

    [Display(Name = nameof(CustomerFileResource.Content_Display), ResourceType = typeof(CustomerFileResource))]
    public byte[] Content
    {
        get => content;
        set => this.Set(ref content, value);
    }
    private byte[] content;

    /// <summary>
    /// The customer link goes through the cached customerId, so the entity carries the Id the
    /// customer had when it was last assigned.
    /// </summary>
    public override CustomerFileEntity CreateEntity() => new()
    {
        CustomerId = customerId,
        FileType = FileType,
        Content = Content,
        CreatedDate = CreatedDate,
        UpdatedDate = UpdatedDate
    };
}
