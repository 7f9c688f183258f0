/*
 * Carries the creation timestamp and optional update timestamp that IBaseEntity requires.
 */
using System;

namespace Wheeler.Entities
{
    public class BaseEntity: IBaseEntity
    {
        public DateTime CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }
    }
}
