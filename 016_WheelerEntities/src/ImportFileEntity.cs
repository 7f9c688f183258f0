/*
 * Stores an imported file's raw bytes with its content date and a nullable import date.
 */
using System;

namespace Wheeler.Entities
{
    public class ImportFileEntity : BaseEntity
    {
        public int Id { get; set; }

        public byte[] Content { get; set; }

        public DateTime ContentDate { get; set; }

        public DateTime? ImportDate { get; set; }
    }
}
