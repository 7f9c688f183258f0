/*
 * Holds the creation and update timestamps shared by the business objects, plus a
 * ValidationService slot that each shown subclass fills in its constructors. The entity
 * constructor copies both dates, and subclasses override CreateEntity to copy their state back
 * into a new entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System.Text.Json.Serialization;
using Wheeler.BusinessObject.Resources;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    /// <summary>
    /// Business object hérité de <see cref="NotifyObject"/>.
    /// </summary>
    public class BaseBusinessObject<T> : NotifyObject
        where T : BaseEntity
    {
        public BaseBusinessObject()
        {
        }

        /// <summary>
        /// Reads entity directly, so a null entity throws NullReferenceException before any
        /// subclass constructor body runs.
        /// </summary>
        public BaseBusinessObject(BaseEntity entity)
        {
            CreatedDate = entity.CreatedDate;
            UpdatedDate = entity.UpdatedDate;
        }

        /// <summary>
        /// Left null by both constructors here.
        /// </summary>
        [JsonIgnore]
        public ValidationService<T> ValidationService { get; set; }

        #region [CreatedDate]
        [Display(Name = "CreatedDate_Display", ResourceType = typeof(BaseBusinessObjectResource))]
        public DateTime CreatedDate { get; set; }
        #endregion

        #region [UpdatedDate]
        [Display(Name = "UpdatedDate_Display", ResourceType = typeof(BaseBusinessObjectResource))]
        public DateTime? UpdatedDate { get; set; }
        #endregion

        public virtual T CreateEntity()
        {
            // Returns null, because T is constrained to a class type; callers get a real entity
            // only through an override.
            return default;
        }
    }
}
