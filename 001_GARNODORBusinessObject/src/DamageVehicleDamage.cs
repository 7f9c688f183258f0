/*
 * Links a damage report to one vehicle damage. It holds the damage object and its id side by side
 * and turns them into an entity carrying only the two ids.
 */
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class DamageVehicleDamage : BaseBusinessObject<DamageVehicleDamageEntity>
    {
        private int reportDamageId;

        private VehicleDamage vehicleDamage;

        private int vehicleDamageId;

        public DamageVehicleDamage()
        {
            ValidationService = new DamageVehicleDamageValidation();
        }

        /// <summary>
        /// VehicleDamage is assigned last. When its setter reports a change, vehicleDamage.Id
        /// replaces the id just copied from the entity.
        /// </summary>
        public DamageVehicleDamage(DamageVehicleDamageEntity entity, VehicleDamage vehicleDamage) : base(entity)
        {
            ValidationService = new DamageVehicleDamageValidation();
            ReportDamageId = entity.ReportDamageId;
            VehicleDamageId = entity.VehicleDamageId;
            VehicleDamage = vehicleDamage;
        }

        public int ReportDamageId { get => reportDamageId; set => Set(ref reportDamageId, value); }

        public VehicleDamage VehicleDamage { get => vehicleDamage; 
            set
            {
                // When Set reports a change, the id follows the object: a damage with Id 7 makes
                // VehicleDamageId 7, and null makes it 0. The backing field is written directly,
                // bypassing the VehicleDamageId setter. Setting VehicleDamageId later leaves
                // VehicleDamage untouched, so the two can diverge.
                if (Set(ref vehicleDamage, value))
                {
                    vehicleDamageId = value == null ? 0 : value.Id;
                }
            }
        }

        public int VehicleDamageId { get => vehicleDamageId; set => Set(ref vehicleDamageId, value); }

        public override DamageVehicleDamageEntity CreateEntity()
        {
            return new DamageVehicleDamageEntity()
            {
                ReportDamageId = ReportDamageId,
                VehicleDamageId = VehicleDamageId
            };
        }
    }
}
