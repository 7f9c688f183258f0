using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EMobility.BusinessObject.Resources.Booking;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.DateFormat;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// Booking.
    /// </summary>
    public class Booking : BaseBusinessObject<BookingEntity>
    {
        /// <summary>
        /// Start date.
        /// </summary>
        private System.DateTime startDate;

        /// <summary>
        /// Start Timeout.
        /// </summary>
        private short? startTimeout;

        /// <summary>
        /// Stop Timeout.
        /// </summary>
        private short? stopTimeout;

        /// <summary>
        /// End date.
        /// </summary>
        private System.DateTime endDate;

        /// <summary>
        /// Booking coded.
        /// </summary>
        private string bookingCode;

        /// <summary>
        /// Status.
        /// </summary>
        private BookingEntityStatusEnum status;

        /// <summary>
        /// Source.
        /// </summary>
        private BookingEntitySource? source;

        /// <summary>
        /// Bluetooth identifier.
        /// </summary>
        private string bluetoothIdentifier;

        /// <summary>
        /// External id.
        /// </summary>
        private string externalId;

        /// <summary>
        /// Pantheon client id.
        /// </summary>
        private short pantheonCustomerId;

        /// <summary>
        /// Housing id.
        /// </summary>
        private int? housingId;

        /// <summary>
        /// Housing.
        /// </summary>
        private Housing housing;

        /// <summary>
        /// Initializes a new instance of the <see cref="Booking"/> class.
        /// </summary>
        public Booking()
            : base()
        {
            // Every instance gets its own validation service here, and each other constructor
            // chains to this one so none is left without it.
            this.ValidationService = new BookingValidation();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Booking"/> class.
        /// </summary>
        /// <param name="bookingCode">Booking code.</param>
        /// <param name="status">Status.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="pantheonCustomerId">Pantheon customer id.</param>
        /// <param name="housing">Housing.</param>
        public Booking(string bookingCode, BookingEntityStatusEnum status, System.DateTime startDate, System.DateTime endDate, short pantheonCustomerId, Housing housing)
            : this()
        {
            this.BookingCode = bookingCode;
            this.Status = status;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.PantheonCustomerId = pantheonCustomerId;
            this.Housing = housing;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Booking"/> class.
        /// </summary>
        /// <param name="bookingEntity">Booking entity.</param>
        /// <param name="housing">Housing.</param>
        public Booking(BookingEntity bookingEntity, Housing housing)
            : this()
        {
            // The housing id comes from the housing argument, not from the entity, so passing null
            // yields a null housing id even when the record had one.
            this.Id = bookingEntity.Id;
            this.BookingCode = bookingEntity.BookingCode;
            this.PantheonCustomerId = bookingEntity.PantheonCustomerId;
            this.Status = bookingEntity.Status;
            this.Source = bookingEntity.Source;
            this.StartDate = bookingEntity.StartDate;
            this.StartTimeout = bookingEntity.StartTimeout;
            this.StopTimeout = bookingEntity.StopTimeout;
            this.EndDate = bookingEntity.EndDate;
            this.BluetoothIdentifier = bookingEntity.BluetoothIdentifier;
            this.ExternalId = bookingEntity.ExternalId;
            // Housing is set last; the setter derives the id that the entity will be written with.
            this.Housing = housing;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets start date.
        /// </summary>
        [Display(Name = "BookingStartDate_Display", ResourceType = typeof(BookingResource))]
        public System.DateTime StartDate
        {
            get
            {
                return this.startDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.startDate, value);
            }
        }

        /// <summary>
        /// Gets or sets start timeout.
        /// </summary>
        public short? StartTimeout
        {
            get
            {
                return this.startTimeout;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.startTimeout, value);
            }
        }

        /// <summary>
        /// Gets or sets stop timeout.
        /// </summary>
        public short? StopTimeout
        {
            get
            {
                return this.stopTimeout;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.stopTimeout, value);
            }
        }

        /// <summary>
        /// Gets or sets end date.
        /// </summary>
        [Display(Name = "BookingEndDate_Display", ResourceType = typeof(BookingResource))]
        public System.DateTime EndDate
        {
            get
            {
                return this.endDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.endDate, value);
            }
        }

        /// <summary>
        /// Gets or sets booking code.
        /// </summary>
        [Display(Name = "BookingCode_Display", ResourceType = typeof(BookingResource))]
        [Required(ErrorMessageResourceName = "BookingCode_Required", ErrorMessageResourceType = typeof(BookingResource))]
        [StringLength(50, ErrorMessageResourceName = "BookingCode_Length", ErrorMessageResourceType = typeof(BookingResource))]
        public string BookingCode
        {
            get
            {
                return this.bookingCode;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.bookingCode, value);
            }
        }

        /// <summary>
        /// Gets or sets status.
        /// </summary>
        [Display(Name = "BookingStatus_Display", ResourceType = typeof(BookingResource))]
        public BookingEntityStatusEnum Status
        {
            get
            {
                return this.status;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.status, value);
            }
        }

        /// <summary>
        /// Gets or sets source.
        /// </summary>
        public BookingEntitySource? Source
        {
            get
            {
                return this.source;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.source, value);
            }
        }

        /// <summary>
        /// Gets status display.
        /// </summary>
        public string StatusDisplay
        {
            get
            {
                return this.Status.ToString();
            }
        }

        /// <summary>
        /// Gets or sets bluetooth identifier.
        /// </summary>
        [Display(Name = "BluetoothIdentifier_Display", ResourceType = typeof(BookingResource))]
        public string BluetoothIdentifier
        {
            get
            {
                return this.bluetoothIdentifier;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.bluetoothIdentifier, value);
            }
        }

        /// <summary>
        /// Gets or sets external id.
        /// </summary>
        public string ExternalId
        {
            get
            {
                return this.externalId;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.externalId, value);
            }
        }

        /// <summary>
        /// Gets or sets pantheon customer id.
        /// </summary>
        public short PantheonCustomerId
        {
            get
            {
                return this.pantheonCustomerId;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.pantheonCustomerId, value);
            }
        }

        /// <summary>
        /// Gets or sets housing.
        /// </summary>
        [Display(Name = "Housing_Display", ResourceType = typeof(EMobility.BusinessObject.Resources.Housing.HousingResource))]
        public Housing Housing
        {
            get
            {
                return this.housing;
            }

            set
            {
                // The id is rewritten only when the reference actually changes.
                if (NotifyObjectExpression.Set(this, ref this.housing, value))
                {
                    if (value is not null)
                    {
                        // A housing whose id is still zero gives a housing id of zero, not null,
                        // so only a missing housing maps to null.
                        this.housingId = value.Id;
                    }
                    else
                    {
                        this.housingId = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets listCoordinate.
        /// </summary>
        public List<BookingCoordinate> ListCoordinate { get; set; }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>Booking entity.</returns>
        public override BookingEntity CreateEntity()
        {
            // The coordinate list is not copied into the entity; coordinates are carried by their
            // own entities.
            var entity = new BookingEntity
            {
                Id = this.Id,
                BookingCode = this.BookingCode,
                Status = this.Status,
                Source = this.Source,
                StartDate = this.StartDate,
                StartTimeout = this.StartTimeout,
                StopTimeout = this.StopTimeout,
                EndDate = this.EndDate,
                BluetoothIdentifier = this.BluetoothIdentifier,
                ExternalId = this.ExternalId,
                PantheonCustomerId = this.PantheonCustomerId,
                HousingId = this.housingId,
            };
            return entity;
        }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // Both dates are formatted in sortable form so the log text orders and compares
            // consistently.
            string startDate = Format.ToSortableDateTime(this.StartDate);
            string endDate = Format.ToSortableDateTime(this.EndDate);
            // The housing number is shown only when a housing is attached; otherwise the prefix is
            // dropped rather than printing an empty value.
            if (this.Housing is not null)
            {
                return "Housing=" + this.Housing.Number + "|BookingCode=" + this.BookingCode + "|StartDate=" + startDate + "|EndDate=" + endDate + "|Status=" + this.Status;
            }
            else
            {
                return "BookingCode=" + this.BookingCode + "|StartDate=" + startDate + "|EndDate=" + endDate + "|Status=" + this.Status;
            }
        }
    }
}
