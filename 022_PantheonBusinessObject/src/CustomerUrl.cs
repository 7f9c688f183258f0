/*
 * Represents one URL attached to a customer for a given application type, with a URL kind and a
 * default flag, as a change-notifying business object checked by CustomerUrlValidation. It can be
 * loaded from an entity or built from raw values. CreateEntity turns its current state back into
 * an entity, using the ids that were cached when Customer and ApplicationType were assigned.
 */
using Pantheon.BusinessObject.Resources;
using Pantheon.BusinessObject.Validation;
using Pantheon.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;

namespace Pantheon.BusinessObject;

public class CustomerUrl : BaseBusinessObject<CustomerUrlEntity>
{
    public CustomerUrl()
    {
        ValidationService = new CustomerUrlValidation();
    }

    public CustomerUrl(CustomerUrlEntity entity, Customer customer, ApplicationType applicationType) : base(entity)
    {
        ValidationService = new CustomerUrlValidation();
        Id = entity.Id;
        UrlType = entity.UrlType;
        Url = entity.Url;
        IsDefault = entity.IsDefault;
        Customer = customer;
        ApplicationType = applicationType;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the validation service is set. ApplicationType
    /// becomes a new object holding only the enum value, so the cached applicationTypeId is
    /// whatever Id that new object has at assignment.
    /// </summary>
    public CustomerUrl(string url, CustomerUrlType urlType, bool isDefault, ApplicationTypeEntityEnum applicationType) : this()
    {
        Url = url;
        UrlType = urlType;
        IsDefault = isDefault;
        ApplicationType = new ApplicationType { Type = applicationType };
    }

    /// <summary>
    /// Plain auto-property: changing it raises no notification through Set, unlike the other
    /// properties.
    /// </summary>
    public int Id { get; set; }

    [Display(Name = nameof(CustomerUrlResource.CustomerUrlType_Display), ResourceType = typeof(CustomerUrlResource))]
    public CustomerUrlType UrlType
    {
        get => urlType;
        set => this.Set(ref urlType, value);
    }
    private CustomerUrlType urlType;

    [Required(ErrorMessageResourceName = nameof(CustomerUrlResource.Url_Required), ErrorMessageResourceType = typeof(CustomerUrlResource))]
    [StringLength(255, ErrorMessageResourceName = nameof(CustomerUrlResource.Url_Length), ErrorMessageResourceType = typeof(CustomerUrlResource))]
    [Display(Name = nameof(CustomerUrlResource.Url_Display), ResourceType = typeof(CustomerUrlResource))]
    public string Url
    {
        get => url;
        set => this.Set(ref url, value);
    }
    private string url;

    [Display(Name = nameof(CustomerUrlResource.IsDefault_Display), ResourceType = typeof(CustomerUrlResource))]
    public bool IsDefault
    {
        get => isDefault;
        set => this.Set(ref isDefault, value);
    }
    private bool isDefault;

    public Customer Customer
    {
        get => customer;
        set
        {
            // customerId follows value.Id, or 0 for null, and is refreshed only when Set returns
            // true.
            if (this.Set(ref customer, value))
            {
                customerId = value != null ? value.Id : (short)0;
            }
        }
    }
    private short customerId;
    private Customer customer;

    public ApplicationType ApplicationType
    {
        get => applicationType;
        set
        {
            // Same caching rule as Customer: applicationTypeId follows value.Id, 0 for null, and
            // is refreshed only when Set returns true.
            if (this.Set(ref applicationType, value))
            {
                applicationTypeId = value != null ? value.Id : (short)0;
            }
        }
    }
    private short applicationTypeId;
    private ApplicationType applicationType;

    /// <summary>
    /// Unlike the file, vehicle and work-day objects, this copies Id into the entity.
    /// </summary>
    public override CustomerUrlEntity CreateEntity() => new()
    {
        Id = Id,
        ApplicationTypeId = applicationTypeId,
        CustomerId = customerId,
        IsDefault = IsDefault,
        Url = Url,
        UrlType = UrlType,
        CreatedDate = CreatedDate,
        UpdatedDate = UpdatedDate,
    };
}
