/*
 * Represents a brand with an identifier, a validated name, picture bytes and an attached list of
 * vehicle model types. The entity constructor takes the list separately and stores it as given.
 * CreateEntity copies back Id, Name, Picture and the dates, and leaves the list and PictureName
 * behind.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    public class Brand : BaseBusinessObject<BrandEntity>
    {
        public Brand()
        {
            ValidationService = new BrandValidation();
            // Starts with an empty list so callers can add to it without a null check; the entity
            // constructor instead keeps the caller's reference, which may be null.
            ListVehicleModelType = new List<VehicleModelType>();
        }

        public Brand(BrandEntity entity, List<VehicleModelType> listVehicleModelType)
        : base(entity)
        {
            ValidationService = new BrandValidation();
            Id = entity.Id;
            Name = entity.Name;
            Picture = entity.Picture;
            ListVehicleModelType = listVehicleModelType;
        }

        #region [Id]
        /// <summary>
        /// Plain auto-property: unlike Name and Picture, it does not pass through
        /// NotifyObjectExpression.Set.
        /// </summary>
        public short Id { get; set; }
        #endregion

        #region [Name]
        string name;

        /// <summary>
        /// When validated, Name must be present (null, empty or whitespace-only fails Required) and
        /// at most 100 characters long; the message texts come from BrandResource by key.
        /// </summary>
        [Display(Name = "Name_Display", ResourceType = typeof(BrandResource))]
        [Required(ErrorMessageResourceName = "Name_Required", ErrorMessageResourceType = typeof(BrandResource))]
        [StringLength(100, ErrorMessageResourceName = "Name_Length", ErrorMessageResourceType = typeof(BrandResource))]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref name, value);
            }
        }
        #endregion

        #region [Picture]
        byte[] picture;

        [Display(Name = "Picture_Display", ResourceType = typeof(BrandResource))]
        public byte[] Picture
        {
            get
            {
                return picture;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref picture, value);
            }
        }

        /// <summary>
        /// Neither constructor sets this, and CreateEntity does not copy it, so it exists only on
        /// this object.
        /// </summary>
        public string PictureName { get; set; }
        #endregion

        #region [ListVehicleModelType]
        [Display(Name = "VehicleModelType_Display", ResourceType = typeof(VehicleModelResource))]
        public List<VehicleModelType> ListVehicleModelType { get; set; }
        #endregion

        public override BrandEntity CreateEntity()
        {
            return new BrandEntity
            {
                Id = Id,
                Name = Name,
                Picture = Picture,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate,
            };
        }

        public override string ToString()
        {
            // A null Name yields "Name=".
            return $"Name={Name}";
        }
    }
}
