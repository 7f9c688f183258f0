using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// BookingCoordinate.
    /// </summary>
    public class BookingCoordinate : BaseBusinessObject<BookingCoordinateEntity>
    {
        /// <summary>
        /// Latitude.
        /// </summary>
        private decimal latitude;

        /// <summary>
        /// Longitude.
        /// </summary>
        private decimal longitude;

        /// <summary>
        /// Radius.
        /// </summary>
        private decimal radius;

        /// <summary>
        /// BookingId.
        /// </summary>
        private int bookingId;

        /// <summary>
        /// Booking.
        /// </summary>
        private Booking booking;

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingCoordinate"/> class.
        /// </summary>
        public BookingCoordinate()
            : base()
        {
            // Each coordinate receives its own validation service, and every other constructor
            // chains to this one.
            this.ValidationService = new BookingCoordinateValidation();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingCoordinate"/> class.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="radius">Radius.</param>
        public BookingCoordinate(decimal latitude, decimal longitude, decimal radius)
            : this()
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Radius = radius;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingCoordinate"/> class.
        /// </summary>
        /// <param name="entity">Booking entity.</param>
        /// <param name="booking">Booking.</param>
        public BookingCoordinate(BookingCoordinateEntity entity, Booking booking)
            : this(entity.Latitude, entity.Longitude, entity.Radius)
        {
            // Latitude, longitude and radius are already set through the chained constructor and
            // so pass through the rounding setters.
            this.Id = entity.Id;
            // The booking id comes from the booking object, so a null booking gives id zero.
            this.Booking = booking;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets latitude.
        /// </summary>
        public decimal Latitude
        {
            get
            {
                return this.latitude;
            }

            set
            {
                // Values are rounded to five decimal places on every assignment; for example
                // 45.1234567 is stored as 45.12346.
                NotifyObjectExpression.Set(this, ref this.latitude, decimal.Round(value, 5));
            }
        }

        /// <summary>
        /// Gets or sets longitude.
        /// </summary>
        public decimal Longitude
        {
            get
            {
                return this.longitude;
            }

            set
            {
                // Same five-place rounding as latitude, so stored values match what the entity
                // later receives.
                NotifyObjectExpression.Set(this, ref this.longitude, decimal.Round(value, 5));
            }
        }

        /// <summary>
        /// Gets or sets radius.
        /// </summary>
        public decimal Radius
        {
            get
            {
                return this.radius;
            }

            set
            {
                // The radius is rounded to five places too, so a value like 150.000004 becomes
                // 150.00000.
                NotifyObjectExpression.Set(this, ref this.radius, decimal.Round(value, 5));
            }
        }

        /// <summary>
        /// Gets or sets booking.
        /// </summary>
        public Booking Booking
        {
            get
            {
                return this.booking;
            }

            set
            {
                if (NotifyObjectExpression.Set(this, ref this.booking, value))
                {
                    // Only a changed reference updates the id; a null booking maps to zero.
                    this.bookingId = value == null ? 0 : value.Id;
                }
            }
        }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>BookingCoordinate entity.</returns>
        public override BookingCoordinateEntity CreateEntity()
        {
            var entity = new BookingCoordinateEntity
            {
                Id = this.Id,
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                Radius = this.Radius,
                BookingId = this.bookingId,
            };
            return entity;
        }
    }
}
