using System.Text.Json.Serialization;
using System.Xml.Serialization;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// BaseBusinessObject.
    /// </summary>
    /// <typeparam name="T">Entity.</typeparam>
    public class BaseBusinessObject<T> : NotifyObject
        where T : IBaseEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseBusinessObject{T}"/> class.
        /// </summary>
        public BaseBusinessObject()
        {
        }

        /// <summary>
        /// Gets or sets validationService.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public ValidationService<T> ValidationService { get; set; }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>Entity.</returns>
        public virtual T CreateEntity()
        {
            // Subclasses that do not override this return the default of the entity type, which is
            // null for a reference type, so callers must not assume a usable entity.
            return default;
        }
    }
}
