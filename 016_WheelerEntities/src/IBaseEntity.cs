/*
 * Requires a creation timestamp and a nullable update timestamp.
 */
using System;

namespace Wheeler.Entities
{
    public interface IBaseEntity
    {
        public DateTime CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }
}
