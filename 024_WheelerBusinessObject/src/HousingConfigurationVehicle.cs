/*
 * Links one vehicle to one housing configuration and keeps each related object in step with its
 * stored id. Setting the HousingConfiguration or Vehicle object copies that object's Id into a
 * private or backing id field, or 0 when it is null. CreateEntity then emits only the two ids.
 */
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;
using System.ComponentModel.DataAnnotations;

namespace Wheeler.BusinessObject
{
    public class HousingConfigurationVehicle : BaseBusinessObject<HousingConfigurationVehicleEntity>
    {
        #region Constructor

        public HousingConfigurationVehicle() : base()
        {
            ValidationService = new HousingConfigurationVehicleValidation();
        }

        /// <summary>
        /// Sets the configuration object so that its Id lands in housingConfigurationId; the
        /// Vehicle object is left null and only its id is copied.
        /// </summary>
        public HousingConfigurationVehicle(HousingConfigurationVehicleEntity entity, HousingConfiguration housingConfiguration) : this()
        {
            HousingConfiguration = housingConfiguration;
            VehicleId = entity.VehicleId;
        }
        #endregion

        #region Properties

        private short housingConfigurationId;

        private HousingConfiguration housingConfiguration;

        public HousingConfiguration HousingConfiguration
        {
            get { return housingConfiguration; }
            // When the configuration is cleared, the id falls back to (short)0, matching the short
            // Id type of HousingConfiguration.
            set { if (this.Set(ref housingConfiguration, value, nameof(HousingConfiguration))) housingConfigurationId = (value == null ? (short)0 : value.Id); }
        }

        private int vehicleId;

        public int VehicleId
        {
            get { return vehicleId; }
            set { this.Set(ref vehicleId, value, nameof(VehicleId)); }
        }

        private Vehicle vehicle;

        public Vehicle Vehicle
        {
            get { return vehicle; }
            // Writes the vehicleId field directly instead of going through VehicleId, so the
            // VehicleId setter and its Set call are bypassed.
            set { if (this.Set(ref vehicle, value, nameof(Vehicle))) vehicleId = (value == null ? 0 : value.Id); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The emitted entity holds only the two keys, taken from the stored ids rather than from
        /// the related objects.
        /// </summary>
        public override HousingConfigurationVehicleEntity CreateEntity()
        {
            return new HousingConfigurationVehicleEntity
            {
                VehicleId = VehicleId,
                HousingConfigurationId = housingConfigurationId
            };
        }

        #endregion
    }
}
