/*
 * Links one HousingVersion to one HousingGroup and records the date of the link. Unlike the other
 * housing objects, it derives from NotifyObject, has no id or validation service, and its
 * CreateEntity is not an override. The entity is identified only by the two ids, which the setters
 * copy from the related objects. Both objects must therefore be assigned before CreateEntity for
 * the link to carry nonzero ids.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    public class HousingVersionHousingGroup : NotifyObject
    {
        #region Private Member

        /// <summary>
        /// Both ids are 0 until the matching object is set, and the group id is a short.
        /// </summary>
        private int housingVersionId;
        private HousingVersion housingVersion;

        private short housingGroupId;
        private HousingGroup housingGroup;

        #endregion Private Member

        #region Constructors

        public HousingVersionHousingGroup()
        {
        }

        public HousingVersionHousingGroup(HousingVersionHousingGroupEntity entity, HousingVersion housingVersion, HousingGroup housingGroup)
            : this()
        {
            // The entity's own id columns are not read. The ids come from these objects, and only
            // AssociationDate is taken from the entity.
            this.HousingVersion = housingVersion;
            this.HousingGroup = housingGroup;
            this.AssociationDate = entity.AssociationDate;
        }

        #endregion Constructors

        #region Properties

        [Display(Name = "AssociationDate_Display", ResourceType = typeof(HousingVersionHousingGroupResource))]
        public DateTime AssociationDate { get; set; }

        [Display(Name = "FullVersion_Display", ResourceType = typeof(HousingVersionResource))]
        public HousingVersion HousingVersion
        {
            get { return this.housingVersion; }
            set
            {
                if (NotifyObjectExpression.Set(this, ref this.housingVersion, value, "HousingVersion"))
                    this.housingVersionId = value == null ? 0 : value.Id;
            }
        }

        [Display(Name = "HousingGroup_Display", ResourceType = typeof(HousingGroupResource))]
        public HousingGroup HousingGroup
        {
            get { return this.housingGroup; }
            set
            {
                if (NotifyObjectExpression.Set(this, ref this.housingGroup, value, "HousingGroup"))
                    this.housingGroupId = value == null ? (short)0 : value.Id;
            }
        }

        #endregion Properties

        #region Methods

        public HousingVersionHousingGroupEntity CreateEntity()
        {
            return new HousingVersionHousingGroupEntity
            {
                AssociationDate = this.AssociationDate,
                HousingGroupId = this.housingGroupId,
                HousingVersionId = this.housingVersionId
            };
        }

        #endregion Methods
    }
}
