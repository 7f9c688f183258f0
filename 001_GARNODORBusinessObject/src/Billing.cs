/*
 * Observable billing line holding the customer, registration, billing number, billing and service
 * dates, the service, a CDR string and the organization name. Every property except Error stores
 * through the base Set. The three constructors differ only in how much they fill: nothing, seven
 * fields, or all eight.
 */
using DaldeZo.Library.Notify;
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class Billing : NotifyObject
    {
        private DateTime billingDate;

        private string billingNumber;

        private string cdr;

        private string customerName;

        private string registration;

        private Service service;

        private DateTime serviceDate;

        private string organizationName;

        /// <summary>
        /// Leaves every field at its default: null strings and Service, and DateTime.MinValue for
        /// both dates.
        /// </summary>
        public Billing()
        {
        }

        /// <summary>
        /// Leaves OrganizationName null. Use the eight-argument overload when the organization is
        /// known.
        /// </summary>
        public Billing(string customerName, string registration, string billingNumber, DateTime billingDate, DateTime serviceDate, Service service, string cdr)
        {
            CustomerName = customerName;
            Registration = registration;
            BillingNumber = billingNumber;
            BillingDate = billingDate;
            ServiceDate = serviceDate;
            Service = service;
            Cdr = cdr;
        }

        public Billing(string customerName, string registration, string billingNumber, DateTime billingDate, DateTime serviceDate, Service service, string cdr, string organizationName)
        {
            CustomerName = customerName;
            Registration = registration;
            BillingNumber = billingNumber;
            BillingDate = billingDate;
            ServiceDate = serviceDate;
            Service = service;
            Cdr = cdr;
            OrganizationName = organizationName;
        }

        public DateTime BillingDate { get => billingDate; set => Set(ref billingDate, value); }

        public string BillingNumber { get => billingNumber; set => Set(ref billingNumber, value); }

        public string Cdr { get => cdr; set => Set(ref cdr, value); }

        public string CustomerName { get => customerName; set => Set(ref customerName, value); }

        /// <summary>
        /// A plain auto-property that is not routed through Set, so assigning it skips whatever the
        /// base does for the other setters. Nothing here fills it, so it stays null until a caller
        /// sets it.
        /// </summary>
        public Dictionary<string, string> Error { get; set; }

        public string Registration { get => registration; set => Set(ref registration, value); }

        public Service Service { get => service; set => Set(ref service, value); }

        public DateTime ServiceDate { get => serviceDate; set => Set(ref serviceDate, value); }

        public string OrganizationName { get => organizationName; set => Set(ref organizationName, value); }
    }
}
