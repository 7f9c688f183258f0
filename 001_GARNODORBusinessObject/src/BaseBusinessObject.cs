/*
 * Generic base for business objects that map to an entity type T. It copies the entity's creation
 * and update dates, holds who created and updated the object, and carries a validator that each
 * subclass assigns in its own constructors.
 */
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System;
using System.Text.Json.Serialization;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class BaseBusinessObject<T> : NotifyObject where T : IBaseEntity
    {
        public BaseBusinessObject()
        {
            EditedBy = new EditedBy();
        }

        /// <summary>
        /// EditedBy starts empty here rather than being read from the entity. A null entity throws
        /// as soon as its dates are read.
        /// </summary>
        public BaseBusinessObject(IBaseEntity entity)
        {
            this.EditedBy = new EditedBy();
            CreatedDate = entity.CreatedDate;
            UpdatedDate = entity.UpdatedDate;
        }

        public DateTime CreatedDate { get; set; }

        public EditedBy EditedBy { get; set; }

        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Kept out of System.Text.Json serialization, so the validator never appears in the
        /// payload.
        /// </summary>
        [JsonIgnore]
        public ValidationService<T> ValidationService { get; set; }

        /// <summary>
        /// Returns default(T) here. Every subclass in this document overrides it to build its own
        /// entity.
        /// </summary>
        public virtual T CreateEntity()
        {
            return default;
        }

        /// <summary>
        /// SET UPDATE AND CREATION USERS TO AN ENTITY
        /// </summary>
        public void SetEditedBy(Tuple<string, string> editedBy)
        {
            // Item1 goes to CreatedBy and Item2 to UpdatedBy. A null tuple, or an EditedBy set to
            // null, makes this throw.
            EditedBy.CreatedBy = editedBy.Item1;
            EditedBy.UpdatedBy = editedBy.Item2;
        }
    }
}
