/*
 * Holds a vehicle as an editable object whose properties raise change notifications through
 * NotifyObjectExpression.Set, and converts between that object and VehicleEntity. The entity
 * constructor copies the scalar values and takes the model as a separate object. That model's Id
 * is kept in the private vehicleModelId, which CreateEntity later writes back as VehicleModelId.
 * Both constructors attach a VehicleValidation, which requires the three names at up to 255
 * characters, Year from 1900 upward, Picture up to 153600 bytes and a model id from 0 upward. Car,
 * Bike, Motorcycle, Scooter, AsFile, PictureName and ListFile exist only on this object and are
 * neither loaded from nor written to the entity.
 */
using DaldeZo.Library.Notify;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    /// <summary>
    /// Vehicle business Object
    /// </summary>
    public class Vehicle : BaseBusinessObject<VehicleEntity>
    {
        #region Managed properties
        /// <summary>
        /// Backing fields for the notifying properties below; CreateEntity reads active and
        /// autonomy directly instead of through their properties, which yields the same values.
        /// </summary>
        private string commercialName;
        private string commercialDesignation;
        private string nationalIdentificationCode;
        private short year;
        private short? autonomy;
        private bool active;
        private bool asFile;
        private byte[] picture;
        /// <summary>
        /// Composite sub-objects for the kind of vehicle; neither constructor fills them and
        /// CreateEntity leaves them out, so callers must assign them separately.
        /// </summary>
        private Car car;
        private Bike bike;
        private Motorcycle motorcycle;
        private Scooter scooter;
        /// <summary>
        /// No public property exposes vehicleModelId; it changes only in the VehicleModel setter,
        /// so it stays in step with the assigned model and is 0 while none is set.
        /// </summary>
        private int vehicleModelId;
        private VehicleModel vehicleModel;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Vehicle()
        {
            // Each instance gets its own validator; with this constructor vehicleModelId stays 0
            // until VehicleModel is assigned.
            ValidationService = new Validation.VehicleValidation();
        }
        /// <summary>
        /// Constructor by entity
        /// </summary>
        /// <param name="entity"></param>
        public Vehicle(VehicleEntity entity, VehicleModel vehicleModel) : base (entity)
        {
            ValidationService = new Validation.VehicleValidation();
            // Id is a plain auto-property, so this copy raises no change notification, unlike the
            // property assignments that follow.
            Id = entity.Id;
            CommercialName = entity.CommercialName;
            CommercialDesignation = entity.CommercialDesignation;
            NationalIdentificationCode = entity.NationalIdentificationCode;
            Year = entity.Year;
            Autonomy = entity.Autonomy;
            Active = entity.Active;
            // PictureName, AsFile and ListFile are not filled from the entity and keep their
            // defaults.
            Picture = entity.Picture;
            // entity.VehicleModelId is not read; the model id comes from the vehicleModel argument
            // through the VehicleModel setter, so passing null leaves vehicleModelId at 0 whatever
            // the entity holds.
            VehicleModel = vehicleModel;
        }
        #endregion

            #region Public Properties
            /// <summary>
            /// Unique identifier
            /// </summary>
            public int Id { get; set; }

        /// <summary>
        /// Commercial name
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.CommercialName_Display), ResourceType = typeof(Resources.VehicleResource))]
        [Required(ErrorMessageResourceName = nameof(Resources.VehicleResource.CommercialName_Required), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        [StringLength(255, ErrorMessageResourceName = nameof(Resources.VehicleResource.CommercialName_Length), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        public string CommercialName
        {
            get
            {
                return commercialName;
            }
            set
            {
                // The bool returned by Set is discarded here, unlike in the VehicleModel setter,
                // where it decides whether the cached id is refreshed.
                _ = NotifyObjectExpression.Set(this, ref commercialName, value, nameof(CommercialName));
            }
        }

        /// <summary>
        /// Commercial designation
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.CommercialDesignation_Display), ResourceType = typeof(Resources.VehicleResource))]
        [Required(ErrorMessageResourceName = nameof(Resources.VehicleResource.CommercialDesignation_Required), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        [StringLength(255, ErrorMessageResourceName = nameof(Resources.VehicleResource.CommercialDesignation_Length), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        public string CommercialDesignation
        {
            get
            {
                return commercialDesignation;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref commercialDesignation, value, nameof(CommercialDesignation));
            }
        }

        /// <summary>
        /// National identification code
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.NationalIdentificationCode_Display), ResourceType = typeof(Resources.VehicleResource))]
        [Required(ErrorMessageResourceName = nameof(Resources.VehicleResource.NationalIdentificationCode_Required), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        [StringLength(255, ErrorMessageResourceName = nameof(Resources.VehicleResource.NationalIdentificationCode_Length), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        public string NationalIdentificationCode
        {
            get
            {
                return nationalIdentificationCode;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref nationalIdentificationCode, value, nameof(NationalIdentificationCode));
            }
        }

        /// <summary>
        /// Year
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.Year_Display), ResourceType = typeof(Resources.VehicleResource))]
        [Required(ErrorMessageResourceName = nameof(Resources.VehicleResource.Year_Required), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        [Range(1900, 2100, ErrorMessageResourceName = nameof(Resources.VehicleResource.Year_Length), ErrorMessageResourceType = typeof(Resources.VehicleResource))]
        public short Year
        {
            get
            {
                return year;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref year, value, nameof(Year));
            }
        }

        /// <summary>
        /// Autonomy
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.Autonomy_Display), ResourceType = typeof(Resources.VehicleResource))]
        public short? Autonomy
        {
            get
            {
                return autonomy;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref autonomy, value, nameof(Autonomy));
            }
        }

        /// <summary>
        /// Plain auto-property without change notification; it is not carried into the entity by
        /// CreateEntity.
        /// </summary>
        public string PictureName { get; set; }

        /// <summary>
        /// Picture
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.Picture_Display), ResourceType = typeof(Resources.VehicleResource))]
        public byte[] Picture
        {
            get
            {
                return picture;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref picture, value, nameof(Picture));
            }
        }

        /// <summary>
        /// Active
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.Active_Display), ResourceType = typeof(Resources.VehicleResource))]
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref active, value, nameof(Active));
            }
        }

        /// <summary>
        /// AsFile notifies like the other properties but is neither loaded from nor written to the
        /// entity.
        /// </summary>
        public bool AsFile
        {
            get
            {
                return asFile;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref asFile, value, nameof(AsFile));
            }
        }
        /// <summary>
        /// List files
        /// </summary>
        [Display(Name = nameof(Resources.FileResource.File_Display), ResourceType = typeof(Resources.FileResource))]
        public List<File> ListFile { get; set; }
        #endregion

        #region Composite property
        /// <summary>
        /// car
        /// </summary>
        public Car Car
        {
            get
            {
                return car;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref this.car, value, nameof(Car));
            }
        }
        /// <summary>
        /// bike
        /// </summary>
        public Bike Bike
        {
            get
            {
                return bike;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref this.bike, value, nameof(Bike));
            }
        }
        /// <summary>
        /// motorcycle
        /// </summary>
        public Motorcycle Motorcycle
        {
            get
            {
                return motorcycle;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref this.motorcycle, value, nameof(Motorcycle));
            }
        }
        /// <summary>
        /// scooter
        /// </summary>
        public Scooter Scooter
        {
            get
            {
                return scooter;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref this.scooter, value, nameof(Scooter));
            }
        }
        #endregion

        #region Reference Navigation Pproperties
        /// <summary>
        /// VehicleModel
        /// </summary>
        [Display(Name = nameof(Resources.VehicleResource.VehicleModel_Display), ResourceType = typeof(Resources.VehicleResource))]
        public VehicleModel VehicleModel
        {
            get
            {
                return vehicleModel;
            }
            set
            {
                // vehicleModelId is refreshed only when Set returns true; a null model maps to 0,
                // otherwise the model's Id is taken, e.g. assigning a model with Id 7 makes
                // CreateEntity emit VehicleModelId 7.
                if (NotifyObjectExpression.Set(this, ref vehicleModel, value, nameof(VehicleModel)))
                {
                    vehicleModelId = value == null ? 0 : value.Id;
                }
            }
        }
        #endregion
        #region Public methods
        /// <inheritdoc />
        public override VehicleEntity CreateEntity()
        {
            // Builds a new entity from the current values; VehicleModelId comes from the cached
            // vehicleModelId rather than from VehicleModel, and CreatedDate and UpdatedDate come
            // from the base object. Composite objects, files, AsFile and PictureName are left out.
            return new VehicleEntity
            {
                Id = Id,
                CommercialName = CommercialName,
                CommercialDesignation = CommercialDesignation,
                NationalIdentificationCode = NationalIdentificationCode,
                Year = Year,
                Active = active,
                Autonomy = autonomy,
                Picture = Picture,
                VehicleModelId = vehicleModelId,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // For CommercialName Foo, Year 2020 and code X1 this gives
            // CommercialName=Foo|Year=2020|NationalIdentificationCode=X1; a null name or code
            // leaves an empty segment after its equals sign.
            return $"{nameof(CommercialName)}={CommercialName}{string.Format("|{0}={1}", nameof(Year), Year)}{string.Format("|{0}={1}", nameof(NationalIdentificationCode), NationalIdentificationCode)}";
        }
        #endregion
    }
}
