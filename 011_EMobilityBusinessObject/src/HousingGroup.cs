/*
 * Wraps a HousingGroupEntity as an editable business object, the same way Housing wraps its
 * entity. The entity constructor copies the columns into properties that assign through Set, and
 * CreateEntity builds a fresh entity from them. HousingGroupValidation is installed as
 * ValidationService by the parameterless constructor, which the entity constructor chains to.
 * DataAnnotations attributes also require Name and cap each string's length. The linked
 * HousingType is held as an object whose Id is mirrored into a private field, and that field, not
 * the object, is written out as HousingTypeId.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// Its Int16 Id matches the short value that Housing mirrors from its HousingGroup property
    /// into HousingGroupId.
    /// </summary>
    public class HousingGroup : BaseBusinessObject<HousingGroupEntity>
    {
        #region Fields
        private String name;
        private String description;
        private String defaultVersion;
        private Boolean isDefault;
        private String url;
        private String login;
        private String password;
        private String apiKey;
        private String additionalData;
        /// <summary>
        /// Mirror of HousingType.Id, written only by the HousingType setter and read by
        /// CreateEntity; it stays 0 until a type is assigned.
        /// </summary>
        private Int16 housingTypeId;
        private HousingType housingType;
        #endregion

        #region Constructors
        public HousingGroup() : base()
        {
            // The entity constructor reaches this line through this(), so a group built either way
            // carries a HousingGroupValidation instance.
            ValidationService = new HousingGroupValidation();
        }

        public HousingGroup(HousingGroupEntity entity, HousingType housingType) : this()
        {
            // The entity's HousingTypeId is never read here. The type id is derived from the
            // housingType argument assigned last, so passing null leaves it at 0.
            Id = entity.Id;
            Name = entity.Name;
            Description = entity.Description;
            DefaultVersion = entity.DefaultVersion;
            IsDefault = entity.IsDefault;
            Url = entity.Url;
            Login = entity.Login;
            Password = entity.Password;
            ApiKey = entity.ApiKey;
            AdditionalData = entity.AdditionalData;
            HousingType = housingType;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Plain auto-property with no Set call, copied to and from the entity unchanged.
        /// </summary>
        public Int16 Id { get; set; }


        [Display(Name = "Name_Display", ResourceType = typeof(HousingGroupResource))]
        [Required(ErrorMessageResourceName = "Name_Required", ErrorMessageResourceType = typeof(HousingGroupResource))]
        [StringLength(50, ErrorMessageResourceName = "Name_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                // The setter performs no check of its own; the Required rule and the 50-character
                // cap are declared only as attributes.
                this.Set(ref name, value, nameof(Name));
            }
        }

        [Display(Name = "Description_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(100, ErrorMessageResourceName = "Description_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String Description
        {
            get
            {
                return description;
            }
            set
            {
                // Optional, and capped at 100 characters by attribute.
                this.Set(ref description, value, nameof(Description));
            }
        }

        [Display(Name = "DefaultVersion_Display", ResourceType = typeof(HousingGroupResource))]
        public String DefaultVersion
        {
            get
            {
                return defaultVersion;
            }
            set
            {
                this.Set(ref defaultVersion, value, nameof(DefaultVersion));
            }
        }

        [Display(Name = "Default_Display", ResourceType = typeof(HousingGroupResource))]
        public Boolean IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                this.Set(ref isDefault, value, nameof(IsDefault));
            }
        }

        [Display(Name = "Url_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(255, ErrorMessageResourceName = "Url_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String Url
        {
            get
            {
                return url;
            }
            set
            {
                // Url, Login, Password and ApiKey are each capped at 255 characters and none is
                // required, so null passes the StringLength check.
                this.Set(ref url, value, nameof(Url));
            }
        }

        [Display(Name = "Login_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(255, ErrorMessageResourceName = "Login_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String Login
        {
            get
            {
                return login;
            }
            set
            {
                this.Set(ref login, value, nameof(Login));
            }
        }

        [Display(Name = "Password_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(255, ErrorMessageResourceName = "Password_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String Password
        {
            get
            {
                return password;
            }
            set
            {
                this.Set(ref password, value, nameof(Password));
            }
        }

        [Display(Name = "ApiKey_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(255, ErrorMessageResourceName = "ApiKey_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String ApiKey
        {
            get
            {
                return apiKey;
            }
            set
            {
                this.Set(ref apiKey, value, nameof(ApiKey));
            }
        }

        [Display(Name = "AdditionalData_Display", ResourceType = typeof(HousingGroupResource))]
        [StringLength(1000, ErrorMessageResourceName = "AdditionalData_Length", ErrorMessageResourceType = typeof(HousingGroupResource))]
        public String AdditionalData
        {
            get
            {
                return additionalData;
            }
            set
            {
                // The largest cap in this class, 1000 characters, and still optional.
                this.Set(ref additionalData, value, nameof(AdditionalData));
            }
        }

        [Display(Name = "HousingType_Display", ResourceType = typeof(HousingTypeResource))]
        public HousingType HousingType
        {
            get
            {
                return housingType;
            }
            set
            {
                // Same pattern as Housing.HousingGroup: housingTypeId is refreshed only when Set
                // returns true, becoming 0 for null or the type's current Id otherwise.
                if (this.Set(ref housingType, value, nameof(HousingType)))
                {
                    housingTypeId = value == null ? (short)0 : value.Id;
                }
            }
        }
        #endregion

        #region Methods
        public override HousingGroupEntity CreateEntity()
        {
            // Builds a new entity on each call; the type is written as the mirrored housingTypeId,
            // so the HousingType object is not part of the result.
            return new HousingGroupEntity
            {
                Id = Id,
                Name = Name,
                Description = Description,
                DefaultVersion = DefaultVersion,
                IsDefault = IsDefault,
                Url = Url,
                Login = Login,
                Password = Password,
                ApiKey = ApiKey,
                AdditionalData = AdditionalData,
                HousingTypeId = housingTypeId
            };
        }
        #endregion
    }
}
