/*
 * Exposes a BikeEntity's electric flag and charging time as properties and converts in both
 * directions. The entity constructor copies both fields after the base copies the dates, and
 * CreateEntity builds a fresh entity from the current values.
 */
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;
using Wheeler.Entities;
using Wheeler.BusinessObject.Validation;
using Wheeler.BusinessObject.Resources;

namespace Wheeler.BusinessObject
{
    public class Bike : BaseBusinessObject<BikeEntity>
    {
        public Bike()
        {
            ValidationService = new BikeValidation();
        }

        /// <summary>
        /// The base constructor runs first and copies CreatedDate and UpdatedDate; the assignments
        /// below go through the setters, not the fields.
        /// </summary>
        public Bike(BikeEntity entity)
        : base(entity)
        {
            ValidationService = new BikeValidation();
            ElectricBike = entity.ElectricBike;
            ChargingTime = entity.ChargingTime;
        }

        #region [ElectricBike]
        bool electricBike;

        [Display(Name = "ElectricBike_Display", ResourceType = typeof(BikeResource))]
        public bool ElectricBike
        {
            get
            {
                return electricBike;
            }
            set
            {
                // Hands the backing field by reference to NotifyObjectExpression.Set; the getter
                // reads only that field.
                NotifyObjectExpression.Set(this, ref electricBike, value);
            }
        }
        #endregion

        #region [ChargingTime]
        short? chargingTime;

        [Display(Name = "ChargingTime_Display", ResourceType = typeof(BikeResource))]
        public short? ChargingTime
        {
            get
            {
                return chargingTime;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref chargingTime, value);
            }
        }
        #endregion

        /// <summary>
        /// Returns a new instance on each call, so later edits to it do not flow back here; only
        /// the two bike fields and the two dates are copied.
        /// </summary>
        public override BikeEntity CreateEntity()
        {
            return new BikeEntity
            {
                ElectricBike = ElectricBike,
                ChargingTime = ChargingTime,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate,
            };
        }
    }
}
