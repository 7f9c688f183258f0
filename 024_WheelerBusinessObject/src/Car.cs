/*
 * Maps a CarEntity's seating, volume, fuel, gearbox, power, consumption and emission data onto
 * properties and back. The entity constructor copies every stored field after the base copies the
 * dates, and CreateEntity builds a new entity from the current values. Two values are derived on
 * read: MaximalHorsePower is computed from the maximal power, and CarboneDioxide falls back to a
 * per-fuel figure when no positive value is stored. CreateEntity then writes that derived figure
 * into the entity.
 */
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    public class Car : BaseBusinessObject<CarEntity>
    {
        /// <summary>
        /// Ctor vide.
        /// </summary>
        public Car()
        {
            // The validation service is assigned here and again in the entity constructor, because
            // the entity constructor does not chain to this one.
            ValidationService = new CarValidation();
        }
    
        /// <summary>
        /// Ctor avec une entité.
        /// </summary>
        /// <param name="entity">Entité.</param>
        public Car(CarEntity entity)
            : base(entity)
        {
            ValidationService = new CarValidation();
                   
            // Each assignment goes through its property setter; CarboneDioxide is copied raw, so a
            // stored 0 stays 0 here and the fallback applies only when the value is read.
            PlaceNumber = entity.PlaceNumber;
            DoorsNumber = entity.DoorsNumber;
            BootVolume = entity.BootVolume;
            TotalVolume = entity.TotalVolume;
            FuelType = entity.FuelType;
            Hybrid = entity.Hybrid;
            GearBoxType = entity.GearBoxType;
            GearBoxNumber = entity.GearBoxNumber;
            AdministrativePower = entity.AdministrativePower;
            MaximalPower = entity.MaximalPower;
            MixedConsumption = entity.MixedConsumption;
            TankCapacity = entity.TankCapacity;
            EnvironmentalClass = entity.EnvironmentalClass;
            CarboneDioxide = entity.CarboneDioxide;
        }

        #region [PlaceNumber]
        
        
        /// <summary>
        /// Range(1, 255) on a byte rejects only 0; the parameterless constructor leaves 0, so a new
        /// Car fails this check until a seat count is set.
        /// </summary>
        byte placeNumber;
        
        /// <summary>
        ///  Proprieté du nombre de place
        /// </summary>
        [Display(Name = "PlaceNumber_Display", ResourceType = typeof(CarResource))]
        [Range(1, 255, ErrorMessageResourceName = "PlaceNumber_Length", ErrorMessageResourceType = typeof(CarResource))]
        public byte PlaceNumber
        {
            get
            {
                return placeNumber;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref placeNumber, value);
            }
        }

        #endregion


        #region [DoorsNumber]


        /// <summary>
        /// Has no Range attribute, unlike PlaceNumber, so neither null nor 0 is rejected by an
        /// annotation.
        /// </summary>
        byte? doorsNumber;

        /// <summary>
        ///  Proprieté du nombre de portes
        /// </summary>
        [Display(Name = "DoorsNumber_Display", ResourceType = typeof(CarResource))]
        public byte? DoorsNumber
        {
            get
            {
                return doorsNumber;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref doorsNumber, value);
            }
        }

        #endregion


        #region [BootVolume]

        /// <summary>
        /// BootVolume and TotalVolume are nullable and carry no annotations; null is copied to the
        /// entity as is.
        /// </summary>
        int? bootVolume;

        [Display(Name = "BootVolume_Display", ResourceType = typeof(CarResource))]
        public int? BootVolume
        {
            get
            {
                return bootVolume;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref bootVolume, value);
            }
        }


        #endregion


        #region [TotalVolume]

        int? totalVolume;

        [Display(Name = "TotalVolume_Display", ResourceType = typeof(CarResource))]
        public int? TotalVolume
        {
            get
            {
                return totalVolume;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref totalVolume, value);
            }
        }


        #endregion


        #region [FuelType]

        /// <summary>
        /// Drives the CarboneDioxide fallback: changing it changes what CarboneDioxide returns
        /// whenever no positive value is stored.
        /// </summary>
        CarFuelType fuelType;

        [Display(Name = "FuelType_Display", ResourceType = typeof(CarResource))]

        public CarFuelType FuelType
        {
            get
            {
                return fuelType;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref fuelType, value);
            }
        }

        #endregion  

        #region [Hybrid]

        bool hybrid;

        [Display(Name = "Hybrid_Display", ResourceType = typeof(CarResource))]

        public bool Hybrid
        {
            get
            {
                return hybrid;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref hybrid, value);
            }
        }

        #endregion


        #region [GearBoxType]

        CarGearBoxType gearBoxType;

        [Display(Name = "GearBoxType_Display", ResourceType = typeof(CarResource))]

        public CarGearBoxType GearBoxType
        {
            get
            {
                return gearBoxType;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref gearBoxType, value);
            }
        }

        #endregion  


        #region [GearBoxNumber]

        /// <summary>
        /// A non-nullable byte with no Range, so 0 is kept and passed to the entity unchanged.
        /// </summary>
        byte gearBoxNumber;

        [Display(Name = "GearBoxNumber_Display", ResourceType = typeof(CarResource))]

        public byte GearBoxNumber
        {
            get
            {
                return gearBoxNumber;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref gearBoxNumber, value);
            }
        }

        #endregion


        #region [AdministrativePower]

        short administrativePower;

        [Display(Name = "AdministrativePower_Display", ResourceType = typeof(CarResource))]
        public short AdministrativePower
        {
            get
            {
                return administrativePower;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref administrativePower, value);
            }
        }
        #endregion


        #region [MaximalPower]

        /// <summary>
        /// Stored power from which MaximalHorsePower is derived; a new value shows up in that
        /// property on its next read.
        /// </summary>
        short maximalPower;

        [Display(Name = "MaximalPower_Display", ResourceType = typeof(CarResource))]

        public short MaximalPower
        {
            get
            {
                return maximalPower;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref maximalPower, value);
            }
        }
        #endregion


        #region [MaximalHorsePower]

        /// <summary>
        /// Read-only and not stored: it is computed from the maximalPower field on each read and is
        /// not copied into the entity.
        /// </summary>
        [Display(Name = "MaximalHorsePower_Display", ResourceType = typeof(CarResource))]

        public short MaximalHorsePower
        {
            get
            {
                // Multiplies and then converts with Convert.ToInt16, which rounds to the nearest
                // value with ties to even; for example, 100 gives 135.962 and returns 136. Values
                // above 24100 exceed short.MaxValue after the multiplication (24101 gives about
                // 32768.2) and throw OverflowException.
                return Convert.ToInt16(maximalPower * 1.35962);
            }
        }
        #endregion


        #region [MixedConsumption]

        /// <summary>
        /// Nullable, with no annotation, and copied through unchanged in both directions.
        /// </summary>
        decimal? mixedConsumption;

        [Display(Name = "MixedConsumption_Display", ResourceType = typeof(CarResource))]
        public decimal? MixedConsumption
        {
            get
            {
                return mixedConsumption;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref mixedConsumption, value);
            }
        }

        #endregion


        #region [TankCapacity]

        short? tankCapacity;

        [Display(Name = "TankCapacity_Display", ResourceType = typeof(CarResource))]
        public short? TankCapacity
        {
            get
            {
                return tankCapacity;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref tankCapacity, value);
            }
        }

        #endregion


        #region [EnvironmentalClass]

        /// <summary>
        /// StringLength(255) limits the length but accepts null, so this value is optional.
        /// </summary>
        string environmentalClass;

        [Display(Name = "EnvironmentalClass_Display", ResourceType = typeof(CarResource))]
        [StringLength(255, ErrorMessageResourceName = "EnvironmentalClass_Length", ErrorMessageResourceType = typeof(CarResource))]
        public string EnvironmentalClass
        {
            get
            {
                return environmentalClass;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref environmentalClass, value);
            }
        }
        #endregion


        #region [CarboneDioxide]

        decimal carboneDioxide;

        [Display(Name = "CarboneDioxide_Display", ResourceType = typeof(CarResource))]
        public decimal CarboneDioxide
        {
            get
            {
                // Only a strictly positive stored value wins; 0 or a negative value falls through
                // to the fuel-based figure.
                if (carboneDioxide > 0)
                    return carboneDioxide;
                // Fallback by FuelType: for example, a stored 0 with Diesel returns 107; any fuel
                // type not listed returns 0.
                switch (FuelType)
                {
                    case CarFuelType.Diesel:
                        return 107;
                    case CarFuelType.Gasoline:
                        return 109;
                    case CarFuelType.LiquefiedPetroleumGas:
                        return 113;
                    default:
                        return 0;
                }
            }
            set
            {
                // Stores the raw value; the getter, not the setter, applies the fallback, so
                // setting 0 and then reading returns the fuel figure.
                NotifyObjectExpression.Set(this, ref carboneDioxide, value);
            }
        }

        #endregion
        /// <summary>
        /// Copies through the getters, so the CarboneDioxide written to the entity is the derived
        /// value: an entity read in with 0 and Gasoline comes back out with 109. MaximalHorsePower
        /// is not part of the entity.
        /// </summary>
        public override CarEntity CreateEntity()
        {
            return new CarEntity
            {
                PlaceNumber = PlaceNumber,
                DoorsNumber = DoorsNumber,
                BootVolume = BootVolume,
                TotalVolume = TotalVolume,
                FuelType = FuelType,
                Hybrid = Hybrid,
                GearBoxType = GearBoxType,
                GearBoxNumber = GearBoxNumber,
                AdministrativePower = AdministrativePower,
                MaximalPower = MaximalPower,
                MixedConsumption = MixedConsumption,
                TankCapacity = TankCapacity,
                EnvironmentalClass = EnvironmentalClass,
                CarboneDioxide = CarboneDioxide,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate,
            };
        }
    }
}
