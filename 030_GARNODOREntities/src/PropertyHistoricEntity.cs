/*
 * One changed property: its name with the old and new values, each of which also has a Crypted
 * string counterpart.
 */
namespace GARNODOR.Entities
{
    public class PropertyHistoricEntity : BaseEntity
    {
        public int Id { get; set; }
        public string PropertyName { get; set; }
        public string OldValue { get; set; }
        public string OldValueCrypted { get; set; }
        public string NewValue { get; set; }
        public string NewValueCrypted { get; set; }
    }
}
