/*
 * Represents a housing type with a short id, a type enum and a message password of at most 50
 * characters. The parameterless constructor installs HousingTypeValidation. The entity constructor
 * copies all three fields, and CreateEntity copies them back, so a load followed by a save returns
 * the same values.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    public class HousingType : BaseBusinessObject<HousingTypeEntity>
    {
        #region Private Member

        private HousingTypeEntityEnum type;

        private string messagePassword;

        #endregion Private Member

        #region Constructors

        public HousingType()
        {
            this.ValidationService = new HousingTypeValidation();
        }

        public HousingType(HousingTypeEntity housingTypeEntity)
            : this()
        {
            this.Id = housingTypeEntity.Id;
            this.Type = housingTypeEntity.Type;
            this.MessagePassword = housingTypeEntity.MessagePassword;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// This id is a short, unlike the int ids of messages and versions, and the setters in
        /// those classes copy it into short id fields.
        /// </summary>
        public short Id { get; set; }

        [Display(Name = "HousingType_Display", ResourceType = typeof(HousingTypeResource))]
        public HousingTypeEntityEnum Type
        {
            get { return this.type; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.type, value, "Type");
            }
        }

        /// <summary>
        /// Enum name of Type, for display.
        /// </summary>
        public string TypeDisplay { get { return this.Type.ToString(); } }

        /// <summary>
        /// The length limit is an annotation, so it applies only when a validator checks it. The
        /// setter accepts any string, and null passes StringLength.
        /// </summary>
        [Display(Name = "MessagePassword_Display", ResourceType = typeof(HousingTypeResource))]
        [StringLength(50, ErrorMessageResourceName = "MessagePassword_Length", ErrorMessageResourceType = typeof(HousingTypeResource))]
        public string MessagePassword
        {
            get { return this.messagePassword; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.messagePassword, value, "MessagePassword");
            }
        }

        #endregion Properties

        #region Methods

        public override HousingTypeEntity CreateEntity()
        {
            return new HousingTypeEntity
            {
                Id = this.Id,
                MessagePassword = this.MessagePassword,
                Type = this.Type
            };
        }

        #endregion Methods
    }
}
