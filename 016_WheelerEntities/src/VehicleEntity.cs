/*
 * Describes one vehicle: commercial name and designation, national identification code, year,
 * nullable autonomy, an Active flag, picture bytes with thumbnail, and the model it belongs to
 * through VehicleModelId.
 */
namespace Wheeler.Entities
{
    public class VehicleEntity : BaseEntity
    {
        public int Id { get; set; }

        public string CommercialName { get; set; }

        public string CommercialDesignation { get; set; }

        public string NationalIdentificationCode { get; set; }

        public short Year { get; set; }

        public short? Autonomy { get; set; }

        public bool Active { get; set; }

        public byte[] Picture { get; set; }

        public byte[] PictureThumbnail { get; set; }

        public int VehicleModelId { get; set; }

        public VehicleModelEntity VehicleModel { get; set; }
    }
}
