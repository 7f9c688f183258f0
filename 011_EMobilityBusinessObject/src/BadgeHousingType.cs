using EMobility.Entities;
using DaldeZo.Library.Notify;

namespace EMobility.BusinessObject
{
    /// <summary>
    /// BadgeHousingType.
    /// </summary>
    public class BadgeHousingType : BaseBusinessObject<BadgeHousingTypeEntity>
    {
        /// <summary>
        /// number.
        /// </summary>
        private string number;

        /// <summary>
        /// Badge.
        /// </summary>
        private Badge badge;

        /// <summary>
        /// Badge id.
        /// </summary>
        private int badgeId;

        /// <summary>
        /// HousingType.
        /// </summary>
        private HousingType housingType;

        /// <summary>
        /// HousingType id.
        /// </summary>
        private short housingTypeId;

        /// <summary>
        /// Initializes a new instance of the <see cref="BadgeHousingType"/> class.
        /// </summary>
        public BadgeHousingType()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BadgeHousingType"/> class.
        /// </summary>
        /// <param name="entity">Entity.</param>
        /// <param name="badge">Badge.</param>
        /// <param name="housingType">HousingType.</param>
        public BadgeHousingType(BadgeHousingTypeEntity entity, Badge badge, HousingType housingType)
             : this()
        {
            // Housing and badge ids are not read from the entity; they come only from the objects
            // passed in, so a null badge or housing type leaves its id at zero.
            this.Number = entity.Number;
            this.Badge = badge;
            this.HousingType = housingType;
        }

        /// <summary>
        /// Gets or sets badge.
        /// </summary>
        public Badge Badge
        {
            get
            {
                return this.badge;
            }

            set
            {
                // The id is refreshed only when the setter reports a change, so assigning the same
                // instance again leaves the stored id alone.
                if (NotifyObjectExpression.Set(this, ref this.badge, value))
                {
                    // A null badge maps to id zero, which is what the entity receives in that
                    // case.
                    this.badgeId = value is null ? 0 : value.Id;
                }
            }
        }

        /// <summary>
        /// Gets or sets housingType.
        /// </summary>
        public HousingType HousingType
        {
            get
            {
                return this.housingType;
            }

            set
            {
                // The same change-only rule as for the badge keeps the housing type id in step
                // with the object.
                if (NotifyObjectExpression.Set(this, ref this.housingType, value))
                {
                    // The cast is needed because the conditional otherwise yields an int that will
                    // not assign to the short field.
                    this.housingTypeId = value is null ? (short)0 : value.Id;
                }
            }
        }

        /// <summary>
        /// Gets or sets number.
        /// </summary>
        public string Number
        {
            get
            {
                return this.number;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.number, value);
            }
        }

        /// <summary>
        /// Create entity.
        /// </summary>
        /// <returns>BadgeHousingType entity.</returns>
        public override BadgeHousingTypeEntity CreateEntity()
        {
            // Only the ids and the number are written; the related objects themselves are not part
            // of the entity.
            var entity = new BadgeHousingTypeEntity
            {
                BadgeId = this.badgeId,
                HousingTypeId = this.housingTypeId,
                Number = this.Number,
            };
            return entity;
        }
    }
}
