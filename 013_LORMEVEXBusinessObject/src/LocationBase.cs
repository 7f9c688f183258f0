/*
 * Holds the core location data shared by Location: identity, name, active and deleted flags,
 * postal address, coordinates, radius, type, customer id, a time zone and a between-site flag. The
 * entity constructor copies these values from a LocationEntity through the property setters, so
 * coordinate rounding also applies to loaded data. It also resolves a display country name through
 * CountryHelper and attaches the supplied TimeZone object. Setters store values with
 * NotifyObjectExpression.Set, and the TimeZone setter also uses the boolean that Set returns to
 * keep a cached time zone id in step. Conversion back to an entity is done by
 * Location.CreateEntity.
 */
using System;
using LORMEVEX.BusinessObject.Validation;
using LORMEVEX.Entities;
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.EnumTranslation;
using LORMEVEX.Entities.Extension;
using DaldeZo.Library.Country;

namespace LORMEVEX.BusinessObject
{
    public class LocationBase : BaseBusinessObject<LocationEntity>
    {
        /// <summary>
        /// Backing fields for the notifying properties declared below.
        /// </summary>
        private string name;
        private bool active;
        private bool deleted;
        private string address;
        private string postalCode;
        private string city;
        private string country;
        private decimal latitude;
        private decimal longitude;
        private int radius;
        private LocationTypeEntityEnum locationType;
        private short? pantheonCustomerId;
        /// <summary>
        /// Mirrors the Id of the currently assigned TimeZone object, or 0 when none is assigned;
        /// only the TimeZone setter writes it.
        /// </summary>
        private short timeZoneId;
        private TimeZone timeZone;
        private bool betweenSite;

        /// <summary>
        /// Constructeur
        /// </summary>
        public LocationBase()
        {
            // Both constructors here assign a LocationValidation as the validation service.
            ValidationService = new LocationValidation();
        }

        /// <summary>
        /// base(entity) runs first and copies CreatedDate and UpdatedDate, so a null entity throws
        /// there. The body then copies the fields one by one through the setters.
        /// </summary>
        public LocationBase(LocationEntity entity, TimeZone timeZone) : base(entity)
        {
            ValidationService = new LocationValidation();
            // Id bypasses NotifyObjectExpression.Set because it is a plain auto-property.
            Id = entity.Id;
            Name = entity.Name;
            Active = entity.Active;
            Deleted = entity.Deleted;
            Address = entity.Address;
            PostalCode = entity.PostalCode;
            City = entity.City;
            Country = entity.Country;
            // Latitude and Longitude go through their setters, so entity values with more than
            // four decimals are rounded here; for example, 45.123456 becomes 45.1235.
            Latitude = entity.Latitude;
            Longitude = entity.Longitude;
            Radius = entity.Radius;
            LocationType = entity.LocationType;
            PantheonCustomerId = entity.PantheonCustomerId;

            // CountryName is computed only when the entity has a country value, so with a null or
            // empty Country it stays null. When CountryHelper finds no match, the raw Country
            // string is used instead.
            if (String.IsNullOrEmpty(entity.Country) == false)
            {
                DaldeZo.Library.Country.Country country = CountryHelper.Instance.GetCountry(entity.Country);
                this.CountryName = country != null ? country.Name : entity.Country;
            }
            // Besides storing the object, the TimeZone setter records the zone's Id in timeZoneId,
            // or 0 when timeZone is null.
            this.TimeZone = timeZone;
            this.BetweenSite = entity.BetweenSite;
        }

        #region Properties
        public int Id { get; set; }

        /// <summary>
        /// Name is required and at most 100 characters long.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Name_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [MaxLength(100, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Name_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Name_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref name, value, nameof(Name));
            }
        }

        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Active_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref active, value, nameof(Active));
            }
        }

        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Deleted_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public bool Deleted
        {
            get
            {
                return deleted;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref deleted, value, nameof(Deleted));
            }
        }

        /// <summary>
        /// Address (250), PostalCode (10) and City (100) are all required, with the maximum lengths
        /// shown. City uses StringLength and the other two use MaxLength; both reject longer
        /// strings and accept null, which leaves null to the Required check.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Address_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [MaxLength(250, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Address_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Address_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref address, value, nameof(Address));
            }
        }

        [MaxLength(10, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.PostalCode_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.PostalCode_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.PostalCode_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string PostalCode
        {
            get
            {
                return postalCode;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref postalCode, value, nameof(PostalCode));
            }
        }

        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.City_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [StringLength(100, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.City_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.City_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref city, value, nameof(City));
            }
        }

        /// <summary>
        /// Country has no validation attribute, and setting it later does not refresh CountryName,
        /// which only the entity constructor sets.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Country_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string Country
        {
            get
            {
                return country;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref country, value, nameof(Country));
            }
        }

        /// <summary>
        /// Display value derived from Country in the constructor, with no change notification; it
        /// reuses the Country label resource.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Country_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public string CountryName { get; set; }

        /// <summary>
        /// Valid latitudes lie between -90 and 90 inclusive, and out-of-range values report the
        /// Latitude_Required resource message. Values show with four decimals in both display and
        /// edit mode, which matches the rounding in the setter.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Latitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Range(-90, 90, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Latitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Latitude_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N4}")]
        public decimal Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                // Decimal.Round uses banker's rounding by default: 45.12345 becomes 45.1234 and
                // 45.12355 becomes 45.1236. Rounding happens before Set, so Set only ever receives
                // the rounded value.
                value = Decimal.Round(value, 4);
                NotifyObjectExpression.Set(this, ref latitude, value, nameof(Latitude));
            }
        }

        /// <summary>
        /// Same pattern as Latitude, with the range widened to -180 through 180.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Longitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Range(-180, 180, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Longitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Longitude_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N4}")]
        public decimal Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                // Rounded to four decimals exactly as Latitude is; for example, -3.70379 becomes
                // -3.7038.
                value = Decimal.Round(value, 4);
                NotifyObjectExpression.Set(this, ref longitude, value, nameof(Longitude));
            }
        }

        /// <summary>
        /// Radius is an int with no range rule, so zero or negative values pass attribute
        /// validation.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Radius_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Radius_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public int Radius
        {
            get
            {
                return radius;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref radius, value, nameof(Radius));
            }
        }

        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.LocationType_Display), ResourceType = typeof(Resources.LocationResource))]
        public LocationTypeEntityEnum LocationType
        {
            get
            {
                return locationType;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref locationType, value, nameof(LocationType));
            }
        }

        /// <summary>
        /// Computed on every read from the current LocationType through the enum's display-name
        /// lookup in LocationResource; it has no setter or backing field.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.LocationType_Display), ResourceType = typeof(Resources.LocationResource))]
        public string LocationTypeDisplay
        {
            get
            {
                return LocationType.GetDisplayName(typeof(LORMEVEX.BusinessObject.Resources.LocationResource));
            }
        }

        
        /// <summary>
        /// Holds the TimeZone business object itself; no validation attribute applies to it.
        /// </summary>
        public TimeZone TimeZone
        {
            get { return timeZone; }
            set
            {

                // timeZoneId is refreshed only when Set returns true, taking the new zone's Id or
                // 0 for null; a false result leaves the cached id as it was.
                if(NotifyObjectExpression.Set(this, ref timeZone, value, nameof(TimeZone)))
                {
                    timeZoneId = value == null ? (short)0 : value.Id;
                }
            }
        }


        /// <summary>
        /// Nullable and unvalidated; it is copied to and from the entity as is, null included.
        /// </summary>
        public short? PantheonCustomerId
        {
            get
            {
                return pantheonCustomerId;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref pantheonCustomerId, value, nameof(PantheonCustomerId));
            }
        }

         
        /// <summary>
        /// Flag copied from the entity and back, with no validation rule.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.BetweenSite_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public bool BetweenSite
        {
            get
            {
                return betweenSite;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref betweenSite, value, nameof(BetweenSite));
            }
        }

        #endregion

    }
}
