namespace Wheeler.Entities
{
    /// <summary>
    /// Maker of vehicle models; VehicleModelEntity points here by BrandId.
    /// </summary>
    public class BrandEntity : BaseEntity
    {
        public short Id { get; set; }

        public string Name { get; set; }

        public byte[] Picture { get; set; }
    }
}
