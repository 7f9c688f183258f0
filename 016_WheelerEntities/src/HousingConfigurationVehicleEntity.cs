/*
 * Links one housing configuration, by its short Id, to one vehicle, by its int Id.
 */
namespace Wheeler.Entities
{
    public class HousingConfigurationVehicleEntity : BaseEntity
    {
        public short HousingConfigurationId { get; set; }

        public HousingConfigurationEntity HousingConfiguration { get; set; }

        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }
    }
}
