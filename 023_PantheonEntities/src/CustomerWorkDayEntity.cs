/*
 * A customer's working day: the weekday plus start and stop times held as TimeSpan values.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pantheon.Entities
{
    public class CustomerWorkDayEntity : BaseEntity
    {
        public short CustomerId { get; set; }

        public CustomerEntity Customer { get; set; }

        public DayOfWeek Day {  get; set; }
        public TimeSpan TimeStart { get; set; }
        /// <summary>
        /// No check keeps TimeStop after TimeStart.
        /// </summary>
        public TimeSpan TimeStop { get; set; }
    }
}
