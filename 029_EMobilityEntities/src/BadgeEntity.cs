/*
 * A badge with an Id and a number; BadgeHousingTypeEntity gives it per-type numbers.
 */
namespace EMobility.Entities
{
    public class BadgeEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Number { get; set; }
    }
}
