/*
 * Base for objects tied to entity type T. It holds the created and updated dates copied from an
 * entity, plus a validation service that subclasses assign.
 */
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using Pantheon.Entities;
using System;
using System.Text.Json.Serialization;

namespace Pantheon.BusinessObject
{
    public class BaseBusinessObject<T> : NotifyObject where T : IBaseEntity
    {
        public BaseBusinessObject()
        {

        }
        public BaseBusinessObject(IBaseEntity entity)
        {
            this.CreatedDate = entity.CreatedDate;
            this.UpdatedDate = entity.UpdatedDate;
        }

        /// <summary>
        /// JsonIgnore keeps the service out of System.Text.Json output.
        /// </summary>
        [JsonIgnore]
        public ValidationService<T> ValidationService
        {
            get;
            protected set;
        }
        public DateTime CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Returns default(T), which is null for a reference T, unless a subclass overrides it, as
        /// ApplicationType does.
        /// </summary>
        public virtual T CreateEntity()
        {
            return default(T);
        }

    }

}
