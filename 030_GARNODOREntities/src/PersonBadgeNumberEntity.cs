/*
 * Ties one badge number string to a person through PersonId.
 */
namespace GARNODOR.Entities
{
    public class PersonBadgeNumberEntity : BaseEntity
    {
        public int Id { get; set; }
        public int PersonId { get; set; }
        public string BadgeNumber { get; set; }
    }
}
