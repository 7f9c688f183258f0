/*
 * Converts between an ApplicationTypeEntity and an object whose values can be edited. The entity
 * constructor lets the base copy the dates, then copies Id, Name and Type. CreateEntity builds a
 * new entity from the current values.
 */
using Pantheon.BusinessObject.Resources;
using Pantheon.Entities;
using System.ComponentModel.DataAnnotations;
using static DaldeZo.Library.Notify.NotifyObjectExpression;

namespace Pantheon.BusinessObject
{
    public class ApplicationType : BaseBusinessObject<ApplicationTypeEntity>
    {
        private string name;
        private ApplicationTypeEntityEnum type;

        public ApplicationType() { }
        /// <summary>
        /// The base constructor runs first, so the dates are set before the other fields, and a
        /// null entity throws there.
        /// </summary>
        public ApplicationType(ApplicationTypeEntity entity) : base(entity)
        {
            Id = entity.Id;
            Name = entity.Name;
            Type = entity.Type;
        }
        /// <summary>
        /// Id is a plain auto-property, so, unlike Name and Type, its changes don't pass through
        /// Set.
        /// </summary>
        public short Id { get; set; }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.Set(ref name, value);
            }
        }
        [Display(Name = "Type_Display", ResourceType = typeof(ApplicationTypeResource))]
        public ApplicationTypeEntityEnum Type
        {
            get
            {
                return type;
            }
            set
            {
                this.Set(ref type, value);
            }
        }
        public override string ToString()
        {
            return $"Name={Name}";
        }
        /// <summary>
        /// Builds a new record holding Id, Name and Type from this object.
        /// </summary>
        public override ApplicationTypeEntity CreateEntity()
        {
            return new ApplicationTypeEntity() { Id = this.Id, Name = this.Name, Type = this.Type };
        } 

    }
}
