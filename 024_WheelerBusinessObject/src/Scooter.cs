/*
 * Scooter business object whose only own field is an optional charging time, stored as a nullable
 * short. Both constructors install the scooter validator, and the entity constructor also copies
 * ChargingTime. CreateEntity sends the charging time back with the base dates.
 */
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;

namespace Wheeler.BusinessObject
{
    public class Scooter : BaseBusinessObject<ScooterEntity>
    {
        #region Constructor

        public Scooter() : base()
        {
            ValidationService = new ScooterValidation();
        }

        public Scooter(ScooterEntity entity) : base(entity)
        {
            ValidationService = new ScooterValidation();

            // Copied through the property, so the value is stored via Set like any later change.
            ChargingTime = entity.ChargingTime;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Nullable, so a scooter with no known charging time keeps null instead of 0.
        /// </summary>
        private short? chargingTime;

        [Display(Name = "ChargingTime_Display", ResourceType = typeof(ScooterResource))]
        public short? ChargingTime
        {
            get { return chargingTime; }
            set { this.Set(ref chargingTime, value, nameof(ChargingTime)); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only ChargingTime and the base CreatedDate and UpdatedDate are carried over to the
        /// entity.
        /// </summary>
        public override ScooterEntity CreateEntity()
        {
            return new ScooterEntity
            {
                ChargingTime = ChargingTime,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        #endregion
    }
}
