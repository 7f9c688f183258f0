/*
 * Wraps a history header row: which object it refers to, what kind of object it is, and the action
 * taken. It also carries a list of PropertyHistoric items. Both constructors start that list
 * empty, and CreateEntity does not write it, so the list lives only on this object.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class ObjectHistoric : BaseBusinessObject<ObjectHistoricEntity>
    {
        private HistoricAction historicAction;
        private int id;
        private int idObject;
        private ObjectHistorized objectHistorized;
        private List<PropertyHistoric> propertyHistorics;

        public ObjectHistoric()
        {
            // Set through the setter so the list is never null after either constructor.
            PropertyHistorics = new List<PropertyHistoric>();
            ValidationService = new ObjectHistoricValidation();
        }

        public ObjectHistoric(ObjectHistoricEntity entity) : base(entity)
        {
            // The entity's property rows are not read here; the list starts empty even when the
            // entity has a history.
            PropertyHistorics = new List<PropertyHistoric>();
            ValidationService = new ObjectHistoricValidation();
            Id = entity.Id;
            IdObject = entity.IdObject;
            HistoricAction = entity.HistoricAction;
            ObjectHistorized = entity.ObjectHistorized;
        }       

        public HistoricAction HistoricAction { get => historicAction; set => this.Set(ref historicAction, value); }
        public int Id { get => id; set => this.Set(ref id, value); }
        public int IdObject { get => idObject; set => this.Set(ref idObject, value); }
        public ObjectHistorized ObjectHistorized { get => objectHistorized; set => this.Set(ref objectHistorized, value); }
        public List<PropertyHistoric> PropertyHistorics { get => propertyHistorics; set => this.Set(ref propertyHistorics, value); }

        public override ObjectHistoricEntity CreateEntity()
        {
            // Copies the id, the timestamps and the three header values; PropertyHistorics is not
            // carried over.
            var entity = new ObjectHistoricEntity { Id = Id };
            entity.CreatedDate = CreatedDate;
            entity.UpdatedDate = UpdatedDate;

            entity.HistoricAction = HistoricAction;
            entity.IdObject = IdObject;
            entity.ObjectHistorized = ObjectHistorized;
            return entity;
        }
    }
}
