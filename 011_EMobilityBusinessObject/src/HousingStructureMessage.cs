/*
 * Describes one message in a housing structure: its message type, its order, an optional parameter
 * type, a data type and an optional housing information type. Each item belongs to one
 * HousingStructure, and the setter copies that structure's id into a private field that
 * CreateEntity writes out. ListChild can hold nested items, but CreateEntity does not write them.
 * Both constructors install HousingStructureMessageValidation and an empty child list before any
 * field is set.
 */
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System.Collections.Generic;

namespace EMobility.BusinessObject
{
    public class HousingStructureMessage : BaseBusinessObject<HousingStructureMessageEntity>
    {
        #region Private Properties

        private HousingStructureMessageType messageType;
        private short order;
        private HousingStructureParameterType? parameterType;
        private HousingStructureDataType dataType;
        private HousingInformationEntityType? housingInformationType;

        /// <summary>
        /// Foreign key of the parent structure, 0 when none is assigned; only the HousingStructure
        /// setter changes it.
        /// </summary>
        private int housingStructureId;
        private HousingStructure housingStructure;

        #endregion Private Properties

        #region Constructors

        public HousingStructureMessage()
        {
            this.ValidationService = new HousingStructureMessageValidation();
            // Starts empty; the entity constructor does not load children.
            this.ListChild = new List<HousingStructureMessage>();
        }

        public HousingStructureMessage(HousingStructureMessageEntity housingStructureMessageEntity, HousingStructure housingStructure)
            : this()
        {
            this.Id = housingStructureMessageEntity.Id;
            this.MessageType = housingStructureMessageEntity.MessageType;
            this.Order = housingStructureMessageEntity.Order;
            this.ParameterType = housingStructureMessageEntity.ParameterType;
            this.DataType = housingStructureMessageEntity.DataType;
            this.HousingInformationType = housingStructureMessageEntity.HousingInformationType;

            // The parent id comes from the passed object, not from the entity, so passing null
            // leaves the id at 0 in CreateEntity.
            this.HousingStructure = housingStructure;
        }

        #endregion Constructors

        #region Properties

        public int Id { get; set; }

        public HousingStructureMessageType MessageType
        {
            get { return this.messageType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.messageType, value, "MessageType");
            }
        }

        public string MessageTypeDisplay { get { return this.MessageType.ToString(); } }

        /// <summary>
        /// Order is stored as given; nothing here checks for gaps or duplicates among sibling
        /// items.
        /// </summary>
        public short Order
        {
            get { return this.order; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.order, value, "Order");
            }
        }

        /// <summary>
        /// Null means no parameter type, and the value is copied unchanged to the entity.
        /// </summary>
        public HousingStructureParameterType? ParameterType
        {
            get { return this.parameterType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.parameterType, value, "ParameterType");
            }
        }

        public HousingStructureDataType DataType
        {
            get { return this.dataType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.dataType, value, "DataType");
            }
        }

        public HousingInformationEntityType? HousingInformationType
        {
            get { return this.housingInformationType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.housingInformationType, value, "HousingInformationType");
            }
        }

        public List<HousingStructureMessage> ListChild { get; set; }

        public HousingStructure HousingStructure
        {
            get { return this.housingStructure; }
            set
            {
                // Updates the id only when Set reports a change, and a null structure stores 0.
                if (NotifyObjectExpression.Set(this, ref this.housingStructure, value, "HousingStructure"))
                    this.housingStructureId = value != null ? value.Id : 0;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// ListChild is not included; each child produces its own entity through its own
        /// CreateEntity.
        /// </summary>
        public override HousingStructureMessageEntity CreateEntity()
        {
            return new HousingStructureMessageEntity
            {
                Id = this.Id,
                MessageType = this.MessageType,
                Order = this.Order,
                ParameterType = this.ParameterType,
                DataType = this.DataType,
                HousingInformationType = this.HousingInformationType,
                HousingStructureId = this.housingStructureId
            };
        }

        #endregion Methods
    }
}
