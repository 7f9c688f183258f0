/*
 * Pairs a ServiceTypeEnum with a ServiceName; both byte enums declare no named members.
 */
namespace GARNODOR.Entities
{
    public enum ServiceTypeEnum : byte
    {
    }

    public enum ServiceName : byte
    {
    }

    public class ServiceTypeEntity : BaseEntity
    {
        public int Id { get; set; }
        public ServiceTypeEnum ServiceType { get; set; }
        public ServiceName ServiceName { get; set; }
    }
}
