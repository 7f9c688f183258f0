/*
 * Extends the shared location fields of LocationBase with a short name, an extra address line, a
 * description, a two-character code, a slot number, manager contact details and an optional list
 * of schedules. The entity-based constructor lets LocationBase copy the core fields and time zone,
 * then copies the fields this class adds. CreateEntity goes the other way, gathering fields from
 * both classes into a new LocationEntity. Each setter added here stores its value through
 * NotifyObjectExpression.Set with its own property name. The data-annotation attributes supply
 * length, required and range rules, plus resource-based labels and messages.
 */
using LORMEVEX.BusinessObject.Validation;
using LORMEVEX.Entities;
using DaldeZo.Library.Notify;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace LORMEVEX.BusinessObject
{
    public class Location : LocationBase
    {
        /// <summary>
        /// Backing fields for the notifying properties below; the setters write them only by
        /// passing them by reference to NotifyObjectExpression.Set.
        /// </summary>
        private string shortName;
        private string addressAdditionalDetails;
        private string description;
        private string code;
        private short? slotNumber;
        private string managerName;
        private string managerPhone;
        private string managerEmail;
        private string managerDepartement;

        /// <summary>
        /// Constructeur
        /// </summary>
        public Location()
        {
            // The LocationBase constructor has already assigned a LocationValidation, and this
            // replaces it with a fresh instance of the same type.
            ValidationService = new LocationValidation();
        }

        /// <summary>
        /// Chains to LocationBase first, which copies the id, name, address, coordinates, flags,
        /// type, customer id, country name and time zone; the body then copies the fields this
        /// class adds. A null entity throws in the base constructor before any field is set.
        /// </summary>
        public Location(LocationEntity entity, TimeZone timeZone) : base(entity, timeZone)
        {
            ValidationService = new LocationValidation();
            // Copying through the properties rather than the fields sends each loaded value
            // through NotifyObjectExpression.Set, just like a later edit.
            ShortName = entity.ShortName;
            AddressAdditionalDetails = entity.AddressAdditionalDetails;
            Description = entity.Description;
            Code = entity.Code;
            SlotNumber = entity.SlotNumber;
            ManagerName = entity.ManagerName;
            ManagerPhone = entity.ManagerPhone;
            ManagerEmail = entity.ManagerEmail;
            ManagerDepartement = entity.ManagerDepartement;
        }

        /// <summary>
        /// Runs the two-argument constructor first, then stores the given list reference as is, so
        /// the caller's list and this object share one instance; a null list leaves
        /// LocationScheduleList null.
        /// </summary>
        public Location(LocationEntity entity, TimeZone timeZone, List<LocationSchedule> locationScheduleList) : this(entity, timeZone)
        {
            LocationScheduleList = locationScheduleList;
        }

        #region Properties
        /// <summary>
        /// ShortName allows at most 50 characters; null or empty passes because no Required
        /// attribute is present.
        /// </summary>
        [StringLength(50, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.ShortName_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.ShortName_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string ShortName 
        { 
            get
            {
                return shortName; 
            }
            set 
            { 
                NotifyObjectExpression.Set(this, ref shortName, value, nameof(ShortName)); 
            }
        }

        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.AddressAdditionalDetails_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [StringLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.AddressAdditionalDetails_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        public string AddressAdditionalDetails
        {
            get
            {
                return addressAdditionalDetails;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref addressAdditionalDetails, value, nameof(AddressAdditionalDetails));
            }
        }

        /// <summary>
        /// Description has no length or required rule, so any string, including null, passes
        /// attribute validation.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Description_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref description, value, nameof(Description));
            }
        }

        /// <summary>
        /// Code is mandatory and limited to 2 characters; with StringLength(2) and no
        /// MinimumLength, a one-character code also passes, while null or empty fails Required.
        /// </summary>
        [StringLength(2, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Code_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Code_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Code_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref code, value, nameof(Code));
            }
        }

        /// <summary>
        /// The range runs from 0 to double.MaxValue, so only negative slot numbers fail, and a null
        /// SlotNumber passes because RangeAttribute treats null as valid. Its error message comes
        /// from LocationResource rather than from the validation resource the other fields use.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.SlotNumber_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [Range(0d, double.MaxValue, ErrorMessageResourceName = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.SlotNumber_OutOfRange), ErrorMessageResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public short? SlotNumber
        {
            get
            {
                return slotNumber;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref slotNumber, value, nameof(SlotNumber));
            }
        }

        /// <summary>
        /// ManagerName, ManagerPhone, ManagerEmail and ManagerDepartement share one rule: optional
        /// text of up to 250 characters each.
        /// </summary>
        [StringLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.ManagerName_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.ManagerName_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string ManagerName
        {
            get
            {
                return managerName;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref managerName, value, nameof(ManagerName));
            }
        }

        [StringLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.ManagerPhone_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.ManagerPhone_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string ManagerPhone
        {
            get
            {
                return managerPhone;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref managerPhone, value, nameof(ManagerPhone));
            }
        }

        [StringLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.ManagerEmail_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.ManagerEmail_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string ManagerEmail
        {
            get
            {
                return managerEmail;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref managerEmail, value, nameof(ManagerEmail));
            }
        }

        [StringLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.ManagerDepartement_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.ManagerDepartment_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string ManagerDepartement
        {
            get
            {
                return managerDepartement;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref managerDepartement, value, nameof(ManagerDepartement));
            }
        }

        /// <summary>
        /// Plain auto-property without change notification. It is filled by the three-argument
        /// constructor or by direct assignment, and it is left out of CreateEntity.
        /// </summary>
        public List<LocationSchedule> LocationScheduleList { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a pipe-separated summary from inherited fields only, for example
        /// Name=Depot|Latitude=45.1234|Longitude=4.5678|PantheonCustomerId=12. A null
        /// PantheonCustomerId prints as nothing after its equals sign, and the decimals follow the
        /// current culture's format.
        /// </summary>
        public override string ToString()
        {
            return $"Name={this.Name}|{nameof(this.Latitude)}={this.Latitude}|{nameof(this.Longitude)}={this.Longitude}|{nameof(this.PantheonCustomerId)}={PantheonCustomerId}";
        }

        /// <summary>
        /// Copies the stored fields of this object and of LocationBase, plus the audit dates from
        /// BaseBusinessObject, into a new LocationEntity. TimeZone, CountryName and
        /// LocationScheduleList are not part of the result, so changes to them do not travel
        /// through this method.
        /// </summary>
        public override LocationEntity CreateEntity()
        {
            return new LocationEntity
            {
                Id = this.Id,
                Name = this.Name,
                ShortName = this.ShortName,
                Active = this.Active,
                Deleted = this.Deleted,
                Address = this.Address,
                AddressAdditionalDetails = this.AddressAdditionalDetails,
                PostalCode = this.PostalCode,
                City = this.City,
                Country = this.Country,
                Description = this.Description,
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                Radius = this.Radius,
                PantheonCustomerId = this.PantheonCustomerId,
                LocationType = this.LocationType,
                Code = this.Code,
                SlotNumber = this.SlotNumber,
                ManagerName = this.ManagerName,
                ManagerPhone = this.ManagerPhone,
                ManagerEmail = this.ManagerEmail,
                ManagerDepartement = this.ManagerDepartement,
                BetweenSite = this.BetweenSite,


                CreatedDate = this.CreatedDate,
                UpdatedDate = this.UpdatedDate
            };
        }
        #endregion       
    }
}
