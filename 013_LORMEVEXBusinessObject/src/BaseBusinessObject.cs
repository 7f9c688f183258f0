/*
 * Generic base for business objects paired with an entity type T. It carries the creation and
 * update timestamps copied from any IBaseEntity and a ValidationService for T that is kept out of
 * JSON output. Subclasses override the virtual CreateEntity to build T back; the base version
 * returns default(T).
 */
using LORMEVEX.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System;

namespace LORMEVEX.BusinessObject
{
    public class BaseBusinessObject<T> : NotifyObject where T: IBaseEntity
    {
        #region Constructor
        public BaseBusinessObject()
        {
        }

        public BaseBusinessObject(IBaseEntity entity)
        {
            CreatedDate = entity.CreatedDate;
            UpdatedDate = entity.UpdatedDate;
        }        
        #endregion

        #region Properties
        [System.Text.Json.Serialization.JsonIgnore]
        public ValidationService<T> ValidationService { get; set; }

        public DateTime CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        #endregion

        #region Methods
        public virtual T CreateEntity() { return default(T); }
        #endregion       
    }
}
