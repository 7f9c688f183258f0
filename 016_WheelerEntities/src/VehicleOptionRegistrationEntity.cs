/*
 * Attaches one VehicleOptionType to a registration identified by RegistrationId.
 */
namespace Wheeler.Entities
{
    public class VehicleOptionRegistrationEntity : BaseEntity
    {
        public VehicleOptionType VehicleOptionType { get; set; }

        public int RegistrationId { get; set; }

        public RegistrationEntity Registration { get; set; }
    }
}
