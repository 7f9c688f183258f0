using System;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// BookingParameterGeolocation.
    /// </summary>
    public class BookingParameterGeolocation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameterGeolocation"/> class.
        /// </summary>
        public BookingParameterGeolocation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameterGeolocation"/> class.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="radius">Radius.</param>
        public BookingParameterGeolocation(int latitude, int longitude, int radius)
        {
            // This form leaves the date at its default value; the other form leaves the radius at
            // zero.
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Radius = radius;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookingParameterGeolocation"/> class.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="date">Date.</param>
        public BookingParameterGeolocation(int latitude, int longitude, DateTime date)
        {
            // The radius stays zero here, since only position and date are given.
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Date = date;
        }

        /// <summary>
        /// Gets or sets latitude.
        /// </summary>
        public int Latitude { get; set; }

        /// <summary>
        /// Gets or sets longitude.
        /// </summary>
        public int Longitude { get; set; }

        /// <summary>
        /// Gets or sets radius.
        /// </summary>
        public int Radius { get; set; }

        /// <summary>
        /// Gets or sets date.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
