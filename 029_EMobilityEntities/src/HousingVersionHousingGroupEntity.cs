using System;

namespace EMobility.Entities
{
    /// <summary>
    /// Link row: a version made available to a housing group on AssociationDate.
    /// </summary>
    public class HousingVersionHousingGroupEntity : BaseEntity
    {
        public DateTime AssociationDate { get; set; }

        public short HousingGroupId { get; set; }

        public int HousingVersionId { get; set; }
    }
}
