/*
 * Describes a message structure that applies to one housing type from a four-part version number
 * onward, with a status and a list of HousingStructureMessage items. Both constructors install
 * HousingStructureValidation and an empty message list. The entity constructor copies the scalar
 * fields and takes the type from the HousingType object passed in. CreateEntity writes only the
 * scalar fields and the type id, so the message list is neither loaded nor saved here.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    public class HousingStructure : BaseBusinessObject<HousingStructureEntity>
    {
        #region Private Properties

        private HousingStructureEntityStatus status;
        private short fromVersionA;
        private short fromVersionB;
        private short fromVersionC;
        private short fromVersionD;
        /// <summary>
        /// Foreign key written by CreateEntity and kept in step by the HousingType setter; it is 0
        /// when no type is assigned.
        /// </summary>
        private short housingTypeId;
        private HousingType housingType;

        #endregion Private Properties

        #region Constructors

        public HousingStructure()
        {
            this.ValidationService = new HousingStructureValidation();
            // Starts empty so callers can add messages without a null check; the entity
            // constructor does not fill it.
            this.ListHousingStructureMessage = new List<HousingStructureMessage>();
        }

        public HousingStructure(HousingStructureEntity housingStructureEntity, HousingType housingType)
            : this()
        {
            this.Id = housingStructureEntity.Id;
            this.Status = housingStructureEntity.Status;
            this.FromVersionA = housingStructureEntity.FromVersionA;
            this.FromVersionB = housingStructureEntity.FromVersionB;
            this.FromVersionC = housingStructureEntity.FromVersionC;
            this.FromVersionD = housingStructureEntity.FromVersionD;

            // The entity's own HousingTypeId is not read. The id saved later is this object's Id,
            // or 0 if null is passed.
            this.HousingType = housingType;
        }

        #endregion Constructors

        #region Properties

        public int Id { get; set; }

        [Display(Name = "Status_Display", ResourceType = typeof(HousingStructureResource))]
        public HousingStructureEntityStatus Status
        {
            get { return this.status; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.status, value, "Status");
            }
        }

        /// <summary>
        /// Enum name of Status, for display.
        /// </summary>
        public string StatusDisplay { get { return this.Status.ToString(); } }

        public short FromVersionA
        {
            get { return this.fromVersionA; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.fromVersionA, value, "FromVersionA");
            }
        }

        public short FromVersionB
        {
            get { return this.fromVersionB; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.fromVersionB, value, "FromVersionB");
            }
        }

        public short FromVersionC
        {
            get { return this.fromVersionC; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.fromVersionC, value, "FromVersionC");
            }
        }

        public short FromVersionD
        {
            get { return this.fromVersionD; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.fromVersionD, value, "FromVersionD");
            }
        }

        [Display(Name = "VersionFrom_Display", ResourceType = typeof(HousingStructureResource))]
        public string FromVersion { get { return $"{this.FromVersionA}.{this.FromVersionB}.{this.FromVersionC}.{this.FromVersionD}"; } }

        [Display(Name = "HousingType_Display", ResourceType = typeof(Resources.Housing.HousingTypeResource))]
        public HousingType HousingType
        {
            get { return this.housingType; }
            set
            {
                // The id changes only when Set reports a change; the (short) cast on 0 keeps the
                // conditional the same type as HousingType.Id.
                if (NotifyObjectExpression.Set(this, ref this.housingType, value, "HousingType"))
                    this.housingTypeId = value == null ? (short)0 : value.Id;
            }
        }

        public List<HousingStructureMessage> ListHousingStructureMessage { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Id and the version parts are copied as they stand, and ListHousingStructureMessage is
        /// not part of the entity.
        /// </summary>
        public override HousingStructureEntity CreateEntity()
        {
            return new HousingStructureEntity
            {
                Id = this.Id,
                Status = this.Status,
                FromVersionA = this.FromVersionA,
                FromVersionB = this.FromVersionB,
                FromVersionC = this.FromVersionC,
                FromVersionD = this.FromVersionD,
                HousingTypeId = this.housingTypeId
            };
        }

        #endregion Methods
    }
}
