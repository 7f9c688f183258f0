/*
 * Wraps a phone operator row, holding an operator value and an access point name. The entity
 * constructor copies both, plus the Id, and CreateEntity sends them back together with the base
 * timestamps.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject
{
    public class PhoneOperator : BaseBusinessObject<PhoneOperatorEntity>
    {
        /// <summary>
        /// Despite its name, this field backs the Operator property.
        /// </summary>
        private Operator phoneOperator;
        private string accessPointName;
        public PhoneOperator()
        {
            ValidationService = new PhoneOperatorValidation();
        }

        public PhoneOperator(PhoneOperatorEntity entity) : base(entity)
        {
            ValidationService = new PhoneOperatorValidation();
            // Id has no backing field and skips Set; the access point name is written to its field
            // directly, so only Operator goes through a setter here.
            Id = entity.Id;
            Operator = entity.Operator;
            accessPointName = entity.AccessPointName;
        }

        public int Id { get; set; }
        public Operator Operator { get => phoneOperator; set => this.Set(ref phoneOperator, value); }
        public string AccessPointName { get => accessPointName; set => this.Set(ref accessPointName, value); }

        public override PhoneOperatorEntity CreateEntity()
        {
            var entity = new PhoneOperatorEntity
            {
                Id = Id,                
                AccessPointName = AccessPointName,
                Operator = Operator
            };
            // The timestamps come from the base object, so a round trip keeps them.
            entity.CreatedDate = CreatedDate;
            entity.UpdatedDate = UpdatedDate;
            
            return entity;
        }
    }
}
