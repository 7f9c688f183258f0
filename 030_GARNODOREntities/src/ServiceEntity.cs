/*
 * A service priced for one customer group. ExTax and Vat are nullable floats, and the service
 * type, EcoboxId and vehicle mode are optional.
 */
namespace GARNODOR.Entities
{
    public class ServiceEntity : BaseEntity
    {
        public int Id { get; set; }
        public float? ExTax { get; set; }
        public float? Vat { get; set; }
        public int? ServiceTypeId { get; set; }
        public int? EcoboxId { get; set; }
        public int CustomerGroupId { get; set; }
        public VehicleMode? VehicleMode { get; set; }
    }
}
