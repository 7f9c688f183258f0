using System;
using System.Collections.Generic;
using EMobility.Entities;
using DaldeZo.Library.DateFormat;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// BookingParameter.
    /// </summary>
    public class BookingParameter : NotifyObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        public BookingParameter()
        {
            // Lists and the dictionary start empty so callers can add to them without a null
            // check.
            this.BadgeNumberList = new List<string>();
            this.GeolocationList = new List<BookingParameterGeolocation>();
            this.AdditionalProperties = new Dictionary<string, string>();
            // The default message timeout is 300 unless a caller sets another.
            this.MessageTimeout = 300;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing Number.</param>
        /// <param name="housingType">Housing Type.</param>
        public BookingParameter(string housingNumber, HousingTypeEntityEnum housingType)
            : this()
        {
            this.HousingNumber = housingNumber;
            this.HousingType = housingType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing Number.</param>
        /// <param name="housingType">Housing Type.</param>
        /// <param name="bookingCode">Booking Code.</param>
        public BookingParameter(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode)
            : this(housingNumber, housingType)
        {
            this.BookingCode = bookingCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="housingType">Housing type.</param>
        /// <param name="bookingCode">Booking code.</param>
        /// <param name="pantheonCustomerId">Pantheon customer id.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="badgeNumberList">Badge list.</param>
        public BookingParameter(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode, short pantheonCustomerId, DateTime startDate, DateTime endDate, List<string> badgeNumberList)
            : this(housingNumber, housingType)
        {
            this.PantheonCustomerId = pantheonCustomerId;
            this.BookingCode = bookingCode;
            this.StartDate = startDate;
            this.EndDate = endDate;
            // This replaces the empty list from the base constructor with the caller's list as
            // given; passing null leaves the property null.
            this.BadgeNumberList = badgeNumberList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="housingType">Housing type.</param>
        /// <param name="bookingCode">Booking code.</param>
        /// <param name="pantheonCustomerId">Pantheon customer id.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="badgeNumberList">Badge list.</param>
        /// <param name="kilometer">Kilometer.</param>
        /// <param name="geolocationList">Geolocation list.</param>
        /// <param name="signalBlockMinimum">Signal block minimum.</param>
        /// <param name="isSignalBlockEndBooking">Signal block end booking.</param>
        /// <param name="isEcoDrivingEnabled">Eco Driving enabled.</param>
        /// <param name="isGeolocationBlockEndBooking">Geolocation block end booking.</param>
        /// <param name="startTimeout">Start timeout.</param>
        /// <param name="endTimeout">End timeout.</param>
        public BookingParameter(
            string housingNumber,
            HousingTypeEntityEnum housingType,
            string bookingCode,
            short pantheonCustomerId,
            DateTime startDate,
            DateTime endDate,
            List<string> badgeNumberList,
            int kilometer,
            List<BookingParameterGeolocation> geolocationList,
            int signalBlockMinimum,
            bool isSignalBlockEndBooking,
            bool isEcoDrivingEnabled,
            bool isGeolocationBlockEndBooking,
            short startTimeout,
            short endTimeout)
            : this(housingNumber, housingType, bookingCode, pantheonCustomerId, startDate, endDate, badgeNumberList)
        {
            this.Kilometer = kilometer;
            // The caller's list replaces the empty default, and a null argument leaves the
            // property null.
            this.GeolocationList = geolocationList;
            this.SignalBlockMinimum = signalBlockMinimum;
            this.IsSignalBlockEndBooking = isSignalBlockEndBooking;
            this.IsEcoDrivingEnabled = isEcoDrivingEnabled;
            this.IsGeolocationBlockEndBooking = isGeolocationBlockEndBooking;
            this.StartTimeout = startTimeout;
            this.EndTimeout = endTimeout;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="housingType">Housing type.</param>
        /// <param name="bookingCode">Booking code.</param>
        /// <param name="pantheonCustomerId">Pantheon customer id.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="badgeNumberList">Badge list.</param>
        /// <param name="isExtendBooking">Is extend booking.</param>
        public BookingParameter(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode, short pantheonCustomerId, DateTime startDate, DateTime endDate, List<string> badgeNumberList, bool isExtendBooking)
            : this(housingNumber, housingType, bookingCode, pantheonCustomerId, startDate, endDate, badgeNumberList)
        {
            // Only this flag differs from the seven-argument constructor it chains to.
            this.IsExtendBooking = isExtendBooking;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameter"/> class.
        /// </summary>
        /// <param name="housingNumber">Housing number.</param>
        /// <param name="housingType">Housing type.</param>
        /// <param name="bookingCode">Booking code.</param>
        /// <param name="pantheonCustomerId">Pantheon customer id.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="badgeNumberList">Badge list.</param>
        /// <param name="kilometer">Kilometer.</param>
        public BookingParameter(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode, short pantheonCustomerId, DateTime startDate, DateTime endDate, List<string> badgeNumberList, int kilometer)
            : this(housingNumber, housingType, bookingCode, pantheonCustomerId, startDate, endDate, badgeNumberList)
        {
            // Only the kilometer value is added over the seven-argument constructor.
            this.Kilometer = kilometer;
        }

        /// <summary>
        /// Gets or sets housing number.
        /// </summary>
        public string HousingNumber { get; set; }

        /// <summary>
        /// Gets or sets housing type.
        /// </summary>
        public HousingTypeEntityEnum HousingType { get; set; }

        /// <summary>
        /// Gets or sets booking code.
        /// </summary>
        public string BookingCode { get; set; }

        /// <summary>
        /// Gets or sets booking source.
        /// </summary>
        public BookingEntitySource? BookingSource { get; set; }

        /// <summary>
        /// Gets or sets pantheon custormer identifier.
        /// </summary>
        public short PantheonCustomerId { get; set; }

        /// <summary>
        /// Gets or sets message timeout.
        /// </summary>
        public int MessageTimeout { get; set; }

        /// <summary>
        /// Gets or sets booking start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets booking end date.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets booking distance kilometer.
        /// </summary>
        public int Kilometer { get; set; }

        /// <summary>
        /// Gets or sets badge list.
        /// </summary>
        public List<string> BadgeNumberList { get; set; }

        /// <summary>
        /// Gets or sets geolocation list.
        /// </summary>
        public List<BookingParameterGeolocation> GeolocationList { get; set; }

        /// <summary>
        /// Gets or sets signal block minimum.
        /// </summary>
        public int SignalBlockMinimum { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether signal block end booking.
        /// </summary>
        public bool IsSignalBlockEndBooking { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether eco driving is enabled.
        /// </summary>
        public bool IsEcoDrivingEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether geolocation block end booking.
        /// </summary>
        public bool IsGeolocationBlockEndBooking { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether immobilizer is enabled.
        /// </summary>
        public bool IsImmobilizerEnabled { get; set; }

        /// <summary>
        /// Gets or sets start timeout.
        /// </summary>
        public short StartTimeout { get; set; }

        /// <summary>
        /// Gets or sets end timeout.
        /// </summary>
        public short EndTimeout { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is an extend booking.
        /// </summary>
        public bool IsExtendBooking { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is administrator.
        /// </summary>
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// Gets or sets tracking delay.
        /// </summary>
        public short TrackingDelay { get; set; }

        /// <summary>
        /// Gets or sets end booking close door.
        /// </summary>
        public short EndBookingCloseDoor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether close doors wihout key box are denied.
        /// </summary>
        public bool DenyCloseDoorsWithoutKeyBox { get; set; }

        /// <summary>
        /// Gets or sets bluetooth identifier.
        /// </summary>
        public string BluetoothIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether send first badge number.
        /// </summary>
        public bool SendFirstBadgeNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether charge block booking.
        /// </summary>
        public bool ChargeBlockBooking { get; set; }

        /// <summary>
        /// Gets or sets additionalProperties.
        /// </summary>
        public IDictionary<string, string> AdditionalProperties { get; set; }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            string description = "HousingType=" + this.HousingType + "|HousingNumber=" + this.HousingNumber;
            // The booking code and dates are appended only when a code is present, so a parameter
            // without a code logs housing data alone.
            if (!string.IsNullOrEmpty(this.BookingCode))
            {
                description += "|BookingCode=" + this.BookingCode + "|StartDate=" + Format.ToSortableDateTime(this.StartDate) + "|EndDate=" + Format.ToSortableDateTime(this.EndDate);
            }

            return description;
        }
    }
}
