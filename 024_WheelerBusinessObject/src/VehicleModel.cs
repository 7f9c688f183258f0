/*
 * Holds a vehicle model as an editable object with notifying Name and VehicleModelType, linked to
 * a Brand, and converts that object to and from VehicleModelEntity. The entity constructor copies
 * Id, type and name and takes the brand as a separate object, whose Id the Brand setter stores in
 * brandId. CreateEntity writes that value back as BrandId. Both constructors attach a
 * VehicleModelValidation, which requires a Name of up to 255 characters and a brand id from 0
 * upward.
 */
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    /// <summary>
    /// vehicle model business Object
    /// </summary>
    public class VehicleModel : BaseBusinessObject<VehicleModelEntity>
    {
        #region Managed properties
        private string name;
        private VehicleModelType vehicleModelType;
        /// <summary>
        /// Changed only through the Brand setter, so it tracks the assigned brand and is 0 while
        /// there is none.
        /// </summary>
        private short brandId;
        private Brand brand;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public VehicleModel()
        {
            // With this constructor brandId stays 0 until Brand is assigned.
            ValidationService = new Validation.VehicleModelValidation();
        }
        /// <summary>
        /// Constructor by entity
        /// </summary>
        /// <param name="entity"></param>
        public VehicleModel(VehicleModelEntity entity, Brand brand) : base (entity)
        {
            ValidationService = new Validation.VehicleModelValidation();
            // Id is a plain auto-property, so this copy raises no change notification.
            Id = entity.Id;
            VehicleModelType = entity.VehicleModelType;
            Name = entity.Name;
            // entity.BrandId is not read; with a null brand argument brandId stays 0 and
            // CreateEntity emits BrandId 0.
            Brand = brand;
        }
        #endregion

            #region Public Properties
            /// <summary>
            /// Unique identifier
            /// </summary>
            public int Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [Display(Name = nameof(Resources.VehicleModelResource.Name_Display), ResourceType = typeof(Resources.VehicleModelResource))]
        [Required(ErrorMessageResourceName = nameof(Resources.VehicleModelResource.Name_Required), ErrorMessageResourceType = typeof(Resources.VehicleModelResource))]
        [StringLength(255, ErrorMessageResourceName = nameof(Resources.VehicleModelResource.Name_Length), ErrorMessageResourceType = typeof(Resources.VehicleModelResource))]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref name, value, nameof(Name));
            }
        }

        /// <summary>
        /// Vehicle model type
        /// </summary>
        [Display(Name = nameof(Resources.VehicleModelResource.VehicleModelType_Display), ResourceType = typeof(Resources.VehicleModelResource))]
        public VehicleModelType VehicleModelType
        {
            get
            {
                return vehicleModelType;
            }
            set
            {
                _ = NotifyObjectExpression.Set(this, ref vehicleModelType, value, nameof(VehicleModelType));
            }
        }
        #endregion
        #region Reference Navigation Pproperties
        /// <summary>
        /// Brand
        /// </summary>
        [Display(Name = nameof(Resources.BrandResource.Brand_Display), ResourceType = typeof(Resources.BrandResource))]
        public Brand Brand
        {
            get
            {
                return brand;
            }
            set
            {
                // brandId is updated only when Set returns true; the (short)0 cast gives the
                // conditional a short result that fits the short field.
                if (NotifyObjectExpression.Set(this, ref brand, value, nameof(Brand)))
                {
                    brandId = value == null ? (short)0 : value.Id;
                }
            }
        }
        #endregion
        #region Public methods
        /// <inheritdoc />
        public override VehicleModelEntity CreateEntity()
        {
            // Id, Name and type come from the properties, BrandId from the cached brandId, and the
            // dates from the base object; e.g. a model whose brand has Id 3 yields BrandId 3.
            return new VehicleModelEntity
            {
                Id = Id,
                Name = Name,
                VehicleModelType = VehicleModelType,
                BrandId = brandId,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Only the name appears, e.g. Name=Roadster; a null name gives Name= with nothing
            // after it.
            return $"Name={Name}";
        }
        #endregion
    }
}
