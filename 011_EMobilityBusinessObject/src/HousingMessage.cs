/*
 * Holds one message exchanged with a housing as raw bytes, together with its type, an optional
 * structure message type, its creation and confirmation dates, and links to a Housing and an
 * optional Booking. The Housing and Booking setters keep private id fields in step. CreateEntity
 * writes those ids rather than the objects, so an object loaded from an entity saves the same ids
 * without the related objects being loaded. ContentAsString is filled only when SetContentAsString
 * is called, and it decodes the bytes according to Type.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;

namespace EMobility.BusinessObject
{
    public class HousingMessage : BaseBusinessObject<HousingMessageEntity>
    {
        #region Private Properties

        private byte[] content;
        /// <summary>
        /// Foreign key written by CreateEntity. It is copied from the entity or set by the Housing
        /// setter, and it is 0 for a new object that has no Housing.
        /// </summary>
        private int housingId;
        private Housing housing;
        /// <summary>
        /// Nullable foreign key for the optional booking; it stays null until a Booking or an
        /// entity supplies one.
        /// </summary>
        private int? bookingId;
        private Booking booking;
        private HousingMessageEntityType type;
        private HousingStructureMessageType? structureMessageType;

        #endregion Private Properties

        #region Constructors

        public HousingMessage()
        {
        }

        /// <summary>
        /// Housing and Booking are not restored from the entity; only their hidden ids are copied,
        /// so CreateEntity on an object built this way writes the same HousingId and BookingId back.
        /// </summary>
        public HousingMessage(HousingMessageEntity housingMessageEntity)
            : this()
        {
            this.Id = housingMessageEntity.Id;
            this.housingId = housingMessageEntity.HousingId;
            this.bookingId = housingMessageEntity.BookingId;
            this.Content = housingMessageEntity.Content;
            this.CreatedDate = housingMessageEntity.CreatedDate;
            this.ConfirmDate = housingMessageEntity.ConfirmDate;
            this.Type = housingMessageEntity.Type;
            this.StructureMessageType = housingMessageEntity.StructureMessageType;
        }

        public HousingMessage(HousingMessageEntityType type, Housing housing, Booking booking)
            : this()
        {
            this.Type = type;
            this.Housing = housing;
            this.Booking = booking;
        }

        public HousingMessage(byte[] content, HousingMessageEntityType type, Housing housing, Booking booking)
            : this(type, housing, booking)
        {
            this.Content = content;
        }

        #endregion Constructors

        #region Properties

        public int Id { get; set; }

        [Display(Name = "HousingMessageContent_Display", ResourceType = typeof(HousingResource))]
        public byte[] Content
        {
            get { return this.content; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.content, value, "Content");
            }
        }

        /// <summary>
        /// Plain property with no change notification. Neither the constructors nor CreateEntity
        /// touch it, so it stays null until SetContentAsString runs after Content and Type are set.
        /// </summary>
        public string ContentAsString { get; set; }

        [Display(Name = "HousingMessageType_Display", ResourceType = typeof(HousingResource))]
        public HousingMessageEntityType Type
        {
            get { return this.type; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.type, value, "Type");
            }
        }

        public string TypeDisplay { get { return this.type.ToString(); } }

        public HousingStructureMessageType? StructureMessageType
        {
            get { return this.structureMessageType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.structureMessageType, value, "StructureMessageType");
            }
        }

        /// <summary>
        /// Gives null, not an empty string, when no structure message type is set.
        /// </summary>
        public string StructureMessageTypeDisplay { get { return this.StructureMessageType?.ToString(); } }

        [Display(Name = "HousingMessageCreatedDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime CreatedDate { get; set; }

        [Display(Name = "HousingMessageConfirmDate_Display", ResourceType = typeof(HousingResource))]
        public DateTime? ConfirmDate { get; set; }

        public Housing Housing
        {
            get { return this.housing; }
            set
            {
                // The id is updated only when Set reports a change, and a null Housing stores 0.
                if (NotifyObjectExpression.Set(this, ref this.housing, value, "Housing"))
                    this.housingId = value == null ? 0 : value.Id;
            }
        }

        [Display(Name = "Booking_Display", ResourceType = typeof(Resources.Booking.BookingResource))]
        public Booking Booking
        {
            get { return this.booking; }
            set
            {
                // Clearing the booking stores a null BookingId.
                if (NotifyObjectExpression.Set(this, ref this.booking, value, "Booking"))
                    this.bookingId = value == null ? (int?)null : value.Id;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Ids come from the private fields, not from Housing or Booking, so the result carries the
        /// ids whether the object was built from an entity or from related objects.
        /// </summary>
        public override HousingMessageEntity CreateEntity()
        {
            return new HousingMessageEntity
            {
                Id = this.Id,
                Content = this.Content,
                CreatedDate = this.CreatedDate,
                ConfirmDate = this.ConfirmDate,
                Type = this.Type,
                StructureMessageType = this.StructureMessageType,
                HousingId = this.housingId,
                BookingId = this.bookingId
            };
        }

        public void SetContentAsString()
        {
            // Null or empty content, or any type other than the ones handled below, leaves
            // ContentAsString as it was rather than clearing it.
            if (this.Content != null && this.Content.Any())
                if (this.type == HousingMessageEntityType.Ascii)
                    this.ContentAsString = Encoding.UTF8.GetString(this.Content);
                else if (this.type == HousingMessageEntityType.Hexadecimal || this.type == HousingMessageEntityType.VersionFilePart)
                {
                    // Ascii content above is decoded as UTF-8. For Hexadecimal and
                    // VersionFilePart, each byte is written in decimal, separated by commas,
                    // inside brackets: bytes 0x0A and 0xFF give "[10,255]".
                    this.ContentAsString = "[";
                    // Suppresses the comma before the first byte.
                    bool first = true;
                    foreach (var b in this.Content)
                    {
                        if (!first)
                            this.ContentAsString += ",";
                        else
                            first = false;

                        this.ContentAsString += b.ToString();
                    }
                    this.ContentAsString += "]";
                }
        }

        #endregion Methods
    }
}
