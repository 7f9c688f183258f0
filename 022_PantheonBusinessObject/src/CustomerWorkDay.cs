/*
 * Holds one weekly working-hours slot for a customer: a day of the week with start and stop times.
 * The entity stores the times as TimeSpan, while this object exposes them as DateTime values on 1
 * January of year 1. The constructor and CreateEntity therefore convert in both directions and
 * keep only hours and minutes. Validation runs through CustomerWorkDayValidation on the entity
 * form.
 */
using Pantheon.BusinessObject.Resources;
using Pantheon.BusinessObject.Validation;
using Pantheon.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using DaldeZo.Library.Notify;

namespace Pantheon.BusinessObject
{
    public class CustomerWorkDay : BaseBusinessObject<CustomerWorkDayEntity>
    {
        public CustomerWorkDay()
        {
            ValidationService = new CustomerWorkDayValidation();
        }

        public CustomerWorkDay(CustomerWorkDayEntity entity, Customer customer) : base(entity)
        {
            Day = entity.Day;
            // Only the Hours and Minutes parts are read and seconds are dropped, so an entity time
            // of 08:30:45 becomes 0001-01-01 08:30:00. Any day part of the TimeSpan is ignored as
            // well.
            TimeStart = new DateTime(1, 1, 1, entity.TimeStart.Hours, entity.TimeStart.Minutes, 0);
            TimeStop = new DateTime(1, 1, 1, entity.TimeStop.Hours, entity.TimeStop.Minutes, 0);
            // ValidationService is assigned on this path, as in the parameterless
            // constructor.
            ValidationService = new CustomerWorkDayValidation();
            Customer = customer;
        }

        public Customer Customer
        {
            get => customer;
            set
            {
                if (this.Set(ref customer, value))
                {
                    customerId = value != null ? value.Id : (short)0;
                }
            }
        }

        private short customerId;
        private Customer customer;

        [Display(Name = nameof(CustomerWorkDayResource.Day_Display), ResourceType = typeof(CustomerWorkDayResource))]
        public DayOfWeek Day
        {
            get => day;
            set => this.Set(ref day, value);
        }
        private DayOfWeek day;

        [Display(Name = nameof(CustomerWorkDayResource.TimeStart_Display), ResourceType = typeof(CustomerWorkDayResource))]
        public DateTime TimeStart
        {
            get => timeStart;
            set => this.Set(ref timeStart, value);
        }
        private DateTime timeStart;

        [Display(Name = nameof(CustomerWorkDayResource.TimeStop_Display), ResourceType = typeof(CustomerWorkDayResource))]
        public DateTime TimeStop
        {
            get => timeStop;
            set => this.Set(ref timeStop, value);
        }
        private DateTime timeStop;

        public override CustomerWorkDayEntity CreateEntity() => new()
        {
            CustomerId = customerId,
            Day = Day,
            TimeStart = new TimeSpan(TimeStart.Hour, TimeStart.Minute, 0),
            TimeStop = new TimeSpan(TimeStop.Hour, TimeStop.Minute, 0),
            CreatedDate = CreatedDate,
            UpdatedDate = UpdatedDate
        };
    }
}
