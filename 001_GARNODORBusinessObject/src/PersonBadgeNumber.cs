/*
 * Wraps a person's badge-number row. The entity constructor loads the id, the person id and the
 * badge number through the setters. CreateEntity writes back only the person id and the badge
 * number, so the new entity's Id and timestamps keep their defaults.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;

namespace GARNODOR.BusinessObject
{
    public class PersonBadgeNumber : BaseBusinessObject<PersonBadgeNumberEntity>
    {
        private string badgeNumber;
        private int id;
        private int personId;

        public PersonBadgeNumber()
        {
            ValidationService = new PersonBadgeNumberValidation();
        }

        public PersonBadgeNumber(PersonBadgeNumberEntity entity) : base(entity)
        {
            ValidationService = new PersonBadgeNumberValidation();
            PersonId = entity.PersonId;
            BadgeNumber = entity.BadgeNumber;
            Id = entity.Id;
        }


        public string BadgeNumber { get => badgeNumber; set => this.Set(ref badgeNumber, value); }
        public int Id { get => id; set => this.Set(ref id, value); }
        public int PersonId { get => personId; set => this.Set(ref personId, value); }

        public override PersonBadgeNumberEntity CreateEntity()
        {
            // Id is not copied, so an entity built from a loaded badge keeps its default id.
            var entity = new PersonBadgeNumberEntity { PersonId = PersonId, BadgeNumber = BadgeNumber};
           
            return entity;
        }
    }
}
