/*
 * Holds one day's opening and closing values for a location and converts to and from
 * LocationScheduleEntity. The entity constructor copies the audit dates through the base class,
 * then copies Id, Day and both hours through their setters. CreateEntity copies the same fields
 * back. Validation runs through LocationScheduleValidation, while the Range attributes limit each
 * hour to 0 through 1440.
 */
using System;
using LORMEVEX.BusinessObject.Validation;
using LORMEVEX.Entities;
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.EnumTranslation;

namespace LORMEVEX.BusinessObject
{
    public class LocationSchedule : BaseBusinessObject<LocationScheduleEntity>
    {
        #region Members
        /// <summary>
        /// Backing fields that the setters write only through NotifyObjectExpression.Set.
        /// </summary>
        private DayEnum day;
        private short openingHour;
        private short closingHour;
        #endregion

        #region Constructors
        public LocationSchedule()
        {
            ValidationService = new LocationScheduleValidation();
        }

        /// <summary>
        /// A null entity throws in the base constructor before any schedule field is copied.
        /// </summary>
        public LocationSchedule(LocationScheduleEntity entity) : base(entity)
        {
            ValidationService = new LocationScheduleValidation();
            Id = entity.Id;
            Day = entity.Day;
            OpeningHour = entity.OpeningHour;
            ClosingHour = entity.ClosingHour;

        }
        #endregion

        #region Properties
        public int Id { get; set; }

        public DayEnum Day
        {
            get
            {
                return day;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref day, value, nameof(Day));
            }
        }

        /// <summary>
        /// Computed on every read from Day using the LocationScheduleResource display names; it has
        /// no backing field.
        /// </summary>
        public string DayDisplay 
        {
            get 
            {
                return Day.GetDisplayName(typeof(LORMEVEX.BusinessObject.Resources.LocationScheduleResource));
            }
        }

        /// <summary>
        /// The range is inclusive, so both 0 and 1440 pass; values outside it report the
        /// OpeningHour_Required message.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationScheduleResource.OpeningHour_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationScheduleResource))]
        [Range(0, 1440, ErrorMessageResourceName = nameof(LORMEVEX.BusinessObject.Validation.Resources.LocationScheduleValidationResource.OpeningHour_Required), ErrorMessageResourceType = typeof(LORMEVEX.BusinessObject.Validation.Resources.LocationScheduleValidationResource))]
        public short OpeningHour
        {
            get
            {
                return openingHour;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref openingHour, value, nameof(OpeningHour));
            }
        }

        /// <summary>
        /// Uses the same inclusive 0 to 1440 range as OpeningHour; no rule here compares the two
        /// values.
        /// </summary>
        [Display(Name = nameof(LORMEVEX.BusinessObject.Resources.LocationScheduleResource.ClosingHour_Display), ResourceType = typeof(LORMEVEX.BusinessObject.Resources.LocationScheduleResource))]
        [Range(0, 1440, ErrorMessageResourceName = nameof(LORMEVEX.BusinessObject.Validation.Resources.LocationScheduleValidationResource.ClosingHour_Required), ErrorMessageResourceType = typeof(LORMEVEX.BusinessObject.Validation.Resources.LocationScheduleValidationResource))]
        public short ClosingHour
        {
            get
            {
                return closingHour;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref closingHour, value, nameof(ClosingHour));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new entity from the current values, including the audit dates inherited from
        /// BaseBusinessObject.
        /// </summary>
        public override LocationScheduleEntity CreateEntity()
        {
            return new LocationScheduleEntity
            {
                Id = this.Id,
                Day = this.Day,
                OpeningHour = this.OpeningHour,
                ClosingHour = this.ClosingHour,

                CreatedDate = this.CreatedDate,
                UpdatedDate = this.UpdatedDate
            };
        }
        #endregion
    }
}
