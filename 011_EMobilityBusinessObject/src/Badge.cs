using EMobility.Entities;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// Badge.
    /// </summary>
    public class Badge : BaseBusinessObject<BadgeEntity>
    {
        /// <summary>
        /// Number.
        /// </summary>
        private string number;

        /// <summary>
        /// Initializes a new instance of the <see cref="Badge"/> class.
        /// </summary>
        public Badge()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Badge"/> class.
        /// </summary>
        /// <param name="entity">Badge entity.</param>
        public Badge(BadgeEntity entity)
            : this()
        {
            // The entity is read without a null check, so passing null throws here before any
            // property is set.
            this.Id = entity.Id;
            // Going through the property rather than the field raises a change notification for
            // the loaded value.
            this.Number = entity.Number;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets badgenumber.
        /// </summary>
        public string Number
        {
            get
            {
                return this.number;
            }

            set
            {
                // The notifying setter stores the value and raises the change only when it differs
                // from the current one.
                NotifyObjectExpression.Set(this, ref this.number, value);
            }
        }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>Badge entity.</returns>
        public override BadgeEntity CreateEntity()
        {
            // A new entity is built on each call, so later edits to this object do not reach an
            // entity already returned.
            var entity = new BadgeEntity
            {
                Id = this.Id,
                Number = this.Number,
            };
            return entity;
        }
    }
}
