using System;
using EMobility.Entities;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// DialerHousing.
    /// </summary>
    public class DialerHousing : BaseBusinessObject<DialerHousingEntity>
    {
        /// <summary>
        /// Created date.
        /// </summary>
        private DateTime createdDate;

        /// <summary>
        /// Modem type.
        /// </summary>
        private DialerHousingTypeEntityEnum type;

        /// <summary>
        /// Housing.
        /// </summary>
        private Housing housing;

        /// <summary>
        /// Housing id.
        /// </summary>
        private int housingId;

        /// <summary>
        /// Dialer.
        /// </summary>
        private Dialer dialer;

        /// <summary>
        /// Dialer id.
        /// </summary>
        private short dialerId;

        /// <summary>
        /// Initializes a new instance of the <see cref="DialerHousing"/> class.
        /// </summary>
        public DialerHousing()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialerHousing"/> class.
        /// </summary>
        /// <param name="dialerHousingEntity">Dialer entity.</param>
        /// <param name="housing">Housing.</param>
        /// <param name="dialer">Dialer.</param>
        public DialerHousing(DialerHousingEntity dialerHousingEntity, Housing housing, Dialer dialer)
             : this()
        {
            // Housing and dialer ids are not read from the entity; they come from the objects
            // passed in, so a null argument leaves the id at zero.
            this.Id = dialerHousingEntity.Id;
            this.CreatedDate = dialerHousingEntity.CreatedDate;
            this.Type = dialerHousingEntity.Type;
            this.Housing = housing;
            this.Dialer = dialer;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets created date.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return this.createdDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.createdDate, value);
            }
        }

        /// <summary>
        /// Gets or sets type.
        /// </summary>
        public DialerHousingTypeEntityEnum Type
        {
            get
            {
                return this.type;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.type, value);
            }
        }

        /// <summary>
        /// Gets type display.
        /// </summary>
        public string TypeDisplay
        {
            get
            {
                return this.Type.ToString();
            }
        }

        /// <summary>
        /// Gets or sets housing.
        /// </summary>
        public Housing Housing
        {
            get
            {
                return this.housing;
            }

            set
            {
                // The id is refreshed only when the reference changes; null maps to zero.
                if (NotifyObjectExpression.Set(this, ref this.housing, value))
                {
                    this.housingId = value is null ? 0 : value.Id;
                }
            }
        }

        /// <summary>
        /// Gets or sets dialer.
        /// </summary>
        public Dialer Dialer
        {
            get
            {
                return this.dialer;
            }

            set
            {
                if (NotifyObjectExpression.Set(this, ref this.dialer, value))
                {
                    // The cast keeps the conditional typed as short to match the dialer id field.
                    this.dialerId = value is null ? (short)0 : value.Id;
                }
            }
        }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>Entity.</returns>
        public override DialerHousingEntity CreateEntity()
        {
            // The entity carries only ids; the related objects are not written.
            var entity = new DialerHousingEntity()
            {
                Id = this.Id,
                CreatedDate = this.CreatedDate,
                HousingId = this.housingId,
                DialerId = this.dialerId,
                Type = this.Type,
            };
            return entity;
        }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // Housing and dialer are inserted through their own string forms, so a null one
            // appears as an empty value.
            return "CreatedDate=" + this.CreatedDate + "|Housing=" + this.Housing + "|Dialer=" + this.Dialer;
        }
    }
}
