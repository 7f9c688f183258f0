/*
 * Application type entity: a short key, a display name and a byte-backed kind.
 */
using System;

namespace Pantheon.Entities
{
    public class ApplicationTypeEntity : BaseEntity
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public ApplicationTypeEntityEnum Type { get; set; }
    }

    public enum ApplicationTypeEntityEnum : byte
    {
        /// <summary>
        /// Zero, so a new entity's Type reads Unknown until it is set.
        /// </summary>
        Unknown = 0,
        CarSharingManagement = 1,
        HousingManagement = 2
    }
}
