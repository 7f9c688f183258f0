/*
 * Link row pairing a damage report with a vehicle damage, without an Id.
 */
namespace GARNODOR.Entities
{
    public class DamageVehicleDamageEntity : BaseEntity
    {
        public int ReportDamageId { get; set; }
        public int VehicleDamageId { get; set; }
    }
}
