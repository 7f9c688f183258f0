/*
 * Represents a named time zone with an id and coordinates, converts to and from TimeZoneEntity,
 * and converts DateTime values between UTC and the zone's local time. Both conversion methods
 * resolve Name through TimeZoneConverter's TZConvert on every call and pass the result to
 * TimeZoneInfo, so Name must hold an identifier that TZConvert recognises. Coordinates are rounded
 * to one decimal in their setters. The rules for Name and the coordinates reuse the location
 * validation resources.
 */
using LORMEVEX.Entities;
using DaldeZo.Library.Notify;
using System;
using LORMEVEX.BusinessObject.Validation;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using TimeZoneConverter;

namespace LORMEVEX.BusinessObject
{
    public class TimeZone : BaseBusinessObject<TimeZoneEntity>
    {
        private decimal latitude;
        private decimal longitude;
        private string name;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TimeZone()
        {
            ValidationService = new TimeZoneValidation();
        }

        /// <summary>
        /// base(entity) copies the audit dates first; the coordinates then go through the rounding
        /// setters, so loaded values lose any decimals beyond the first.
        /// </summary>
        public TimeZone(TimeZoneEntity entity) : base(entity)
        {
            ValidationService = new TimeZoneValidation();
            Id = entity.Id;
            Name = entity.Name;
            Latitude = entity.Latitude;
            Longitude = entity.Longitude;
        }

        #region Properties
        public short Id { get; set; }

        /// <summary>
        /// Required and limited to 100 characters; the messages and label come from the location
        /// resources.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Name_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [StringLength(100, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Name_Length), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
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

        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Latitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Range(-90, 90, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Latitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Latitude_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]
        public decimal Latitude 
        { 
            get
            {
                return latitude; 
            }
            set 
            {
                // Banker's rounding to one decimal: 45.76 becomes 45.8, 45.65 becomes 45.6 and
                // 45.75 becomes 45.8.
                value = Decimal.Round(value, 1); 
                NotifyObjectExpression.Set(this, ref latitude, value, nameof(Latitude)); 
            }
        }

        [Required(ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Longitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Range(-180, 180, ErrorMessageResourceName = nameof(Validation.Resources.LocationValidationResource.Longitude_Required), ErrorMessageResourceType = typeof(Validation.Resources.LocationValidationResource))]
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationResource.Longitude_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationResource))]    
        public decimal Longitude 
        { 
            get
            {
                return longitude; 
            }
            set 
            {
                // Same one-decimal rounding as Latitude, within the -180 to 180 range.
                value = Decimal.Round(value, 1); 
                NotifyObjectExpression.Set(this, ref longitude, value, nameof(Longitude)); 
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Pipe-separated summary, for example Name=Europe/Paris|Latitude=48.9|Longitude=2.4; the
        /// decimals follow the current culture.
        /// </summary>
        public override string ToString()
        {
            return $"Name={this.Name}|{nameof(this.Latitude)}={this.Latitude}|{nameof(this.Longitude)}={this.Longitude}";
        }

        /// <summary>
        /// TZConvert throws when Name is not a known zone. ConvertTimeFromUtc treats an Unspecified
        /// Kind as UTC and rejects a Local Kind with an ArgumentException. For example, 12:00 UTC
        /// in January becomes 13:00 for Europe/Paris.
        /// </summary>
        public DateTime GetLocalTimeFromUtc(DateTime date)
        {
            TimeZoneInfo timeZoneInfo = TZConvert.GetTimeZoneInfo(Name);
            return TimeZoneInfo.ConvertTimeFromUtc(date, timeZoneInfo);
        }

        /// <summary>
        /// The date is read as wall-clock time in this zone, so 13:00 in January for Europe/Paris
        /// gives 12:00 with Kind Utc. TimeZoneInfo throws an ArgumentException for a time skipped
        /// by a daylight-saving jump, or when the Kind contradicts the zone, such as a Utc Kind
        /// with a non-UTC zone.
        /// </summary>
        public DateTime GetUtcTimeFromLocalDate(DateTime date)
        {
            TimeZoneInfo timeZoneInfo = TZConvert.GetTimeZoneInfo(Name);
            return TimeZoneInfo.ConvertTimeToUtc(date, timeZoneInfo);
        }

        /// <summary>
        /// Copies Id, Name, the coordinates and the audit dates into a new entity.
        /// </summary>
        public override TimeZoneEntity CreateEntity()
        {
            return new TimeZoneEntity
            {
                Id = this.Id,
                Name = this.Name,
                Latitude = this.Latitude,
                Longitude = this.Longitude,

                CreatedDate = this.CreatedDate,
                UpdatedDate = this.UpdatedDate
            };
        }
        #endregion       
    }
}
