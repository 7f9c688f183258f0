/*
 * A person's names, contact details, intervention zone and addresses. Active is nullable but
 * Deleted is not, so an active state can be unknown while deletion is always set.
 */
namespace GARNODOR.Entities
{
    public class PersonEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public bool? Active { get; set; }
        public bool Deleted { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string PrimaryPhoneNumber { get; set; }
        public string SecondaryPhoneNumber { get; set; }
        /// <summary>
        /// This is a string, unlike the int Id and the int CreatedBy and UpdatedBy.
        /// </summary>
        public string IdentityUserID { get; set; }
        public string InterventionZone { get; set; }
        public string HeadOfficeAdress { get; set; }
        public string DeliveryAdress { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
    }
}
