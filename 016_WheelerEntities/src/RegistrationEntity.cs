/*
 * Records one vehicle's registration number, identification number, picture bytes with thumbnail
 * and two nullable dates, so either date may be unknown; the vehicle is referenced by VehicleId.
 */
using System;

namespace Wheeler.Entities
{
    public class RegistrationEntity : BaseEntity
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public DateTime? FirstRegistrationDate { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public string IdentificationNumber { get; set; }

        public byte[] Picture { get; set; }

        public byte[] PictureThumbnail { get; set; }

        public int VehicleId { get; set; }

        public VehicleEntity Vehicle { get; set; }
    }
}
