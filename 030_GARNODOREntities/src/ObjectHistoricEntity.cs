/*
 * One history record: the object's id, what kind of object it is, and which action was taken. Both
 * enums declare no named members.
 */
namespace GARNODOR.Entities
{
    public enum HistoricAction : byte
    {
    }

    public enum ObjectHistorized : byte
    {
    }

    public class ObjectHistoricEntity : BaseEntity
    {
        public int Id { get; set; }
        public int IdObject { get; set; }
        public HistoricAction HistoricAction { get; set; }
        public ObjectHistorized ObjectHistorized { get; set; }
    }
}
