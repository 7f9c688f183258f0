/*
 * Represents a named file with byte content and an optional list of vehicle ids linked to it. The
 * constructors build on each other: the list constructor chains to the entity constructor, which
 * chains to the base for the dates. CreateEntity copies Id, Name, Content and the dates into a new
 * entity; the vehicle id list stays on this object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;

namespace Wheeler.BusinessObject
{
    public class File : BaseBusinessObject<FileEntity>
    {
        public File()
        {
             ValidationService = new FileValidation();
        }

        public File(FileEntity entity)
        : base(entity)
        {
             ValidationService = new FileValidation();
             Id = entity.Id;
             Name = entity.Name;
             Content = entity.Content;
        }

        /// <summary>
        /// this(entity) runs first, so the validation service, Id, Name and Content are all set
        /// before the list is stored; the list reference is kept as given.
        /// </summary>
        public File(FileEntity entity, List<int> listVehicleId) 
        : this(entity)
        {
            ListVehicleId = listVehicleId;
        }

        #region [Id]
        public int Id { get; set; }
        #endregion

        #region [Name]
        string name;

        /// <summary>
        /// When validated, Name must be non-blank and at most 255 characters long; the messages
        /// come from FileResource.
        /// </summary>
        [Display(Name = "Name_Display", ResourceType = typeof(FileResource))]
        [Required(ErrorMessageResourceName = "Name_Required", ErrorMessageResourceType = typeof(FileResource))]
        [StringLength(255, ErrorMessageResourceName = "Name_Length", ErrorMessageResourceType = typeof(FileResource))]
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

        #region [Content]
        /// <summary>
        /// Required on a byte array rejects only null; an empty array still satisfies it.
        /// </summary>
        byte[] content;

        [Display(Name = "Content_Display", ResourceType = typeof(FileResource))]
        [Required(ErrorMessageResourceName = "Content_Required", ErrorMessageResourceType = typeof(FileResource))]
        public byte[] Content
        {
            get
            {
                return content;
            }
            set
            {
                NotifyObjectExpression.Set(this, ref content, value);
            }
        }

        /// <summary>
        /// Null after the parameterless and single-entity constructors; only the list constructor
        /// sets it.
        /// </summary>
        public List<int> ListVehicleId { get; set; }
        #endregion

        public override FileEntity CreateEntity()
        {
            return new FileEntity
            {
                Id = Id,
                Content = Content,
                Name = Name,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate,
            };
        }

        public override string ToString()
        {
            return $"Name={Name}";
        }
    }
}
