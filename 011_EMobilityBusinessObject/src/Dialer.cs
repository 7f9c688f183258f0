using System;
using System.ComponentModel.DataAnnotations;
using EMobility.BusinessObject.Resources.Dialer;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// Dialer.
    /// </summary>
    public class Dialer : BaseBusinessObject<DialerEntity>
    {
        /// <summary>
        /// Name.
        /// </summary>
        private string name;

        /// <summary>
        /// Number.
        /// </summary>
        private string number;

        /// <summary>
        /// Modem wait time.
        /// </summary>
        private short modemWaitTime;

        /// <summary>
        /// hang up wait time.
        /// </summary>
        private short hangUpWaitTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dialer"/> class.
        /// </summary>
        public Dialer()
            : base()
        {
            // Each dialer gets its own validation service, and the entity constructor chains to
            // this one.
            this.ValidationService = new DialerValidation();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dialer"/> class.
        /// </summary>
        /// <param name="dialerEntity">Dialer entity for a dialer.</param>
        public Dialer(DialerEntity dialerEntity)
            : this()
        {
            this.Id = dialerEntity.Id;
            this.Name = dialerEntity.Name;
            this.Number = dialerEntity.Number;
            this.ModemWaitTime = dialerEntity.ModemWaitTime;
            this.HangUpWaitTime = dialerEntity.HangUpWaitTime;
            // The last connection date is a plain property, so setting it raises no change
            // notification, unlike the other fields.
            this.LastConnectionDate = dialerEntity.LastConnectionDate;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public short Id { get; set; }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [Display(Name = "Name_Display", ResourceType = typeof(DialerResource))]
        [Required(ErrorMessageResourceName = "Name_Required", ErrorMessageResourceType = typeof(DialerResource))]
        [StringLength(50, ErrorMessageResourceName = "Name_Length", ErrorMessageResourceType = typeof(DialerResource))]
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // Name is required and limited to 50 characters by the attributes; the setter
                // itself does not enforce them.
                NotifyObjectExpression.Set(this, ref this.name, value);
            }
        }

        /// <summary>
        /// Gets or sets number.
        /// </summary>
        [Display(Name = "Number_Display", ResourceType = typeof(DialerResource))]
        [Required(ErrorMessageResourceName = "Number_Required", ErrorMessageResourceType = typeof(DialerResource))]
        [StringLength(100, ErrorMessageResourceName = "Number_Length", ErrorMessageResourceType = typeof(DialerResource))]
        public string Number
        {
            get
            {
                return this.number;
            }

            set
            {
                // Number is required and limited to 100 characters by the attributes; the setter
                // does not check them.
                NotifyObjectExpression.Set(this, ref this.number, value);
            }
        }

        /// <summary>
        /// Gets or sets modem wait time.
        /// </summary>
        [Display(Name = "ModemWaitTime_Display", ResourceType = typeof(DialerResource))]
        public short ModemWaitTime
        {
            get
            {
                return this.modemWaitTime;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.modemWaitTime, value);
            }
        }

        /// <summary>
        /// Gets or sets hang up wait time.
        /// </summary>
        [Display(Name = "HangUpWaitTime_Display", ResourceType = typeof(DialerResource))]
        public short HangUpWaitTime
        {
            get
            {
                return this.hangUpWaitTime;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.hangUpWaitTime, value);
            }
        }

        /// <summary>
        /// Gets or sets last connection date.
        /// </summary>
        [Display(Name = "LastConnectionDate_Display", ResourceType = typeof(DialerResource))]
        public DateTime LastConnectionDate { get; set; }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>Dialer entity.</returns>
        public override DialerEntity CreateEntity()
        {
            // All stored fields are copied, including the last connection date.
            DialerEntity entity = new DialerEntity
            {
                Id = this.Id,
                Name = this.Name,
                Number = this.Number,
                ModemWaitTime = this.ModemWaitTime,
                HangUpWaitTime = this.HangUpWaitTime,
                LastConnectionDate = this.LastConnectionDate,
            };
            return entity;
        }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // The date is concatenated with its default string form, which follows the current
            // culture rather than the sortable format used elsewhere.
            return "Name=" + this.Name
                + "|Number=" + this.Number
                + "|LastConnectionDate=" + this.LastConnectionDate;
        }
    }
}
