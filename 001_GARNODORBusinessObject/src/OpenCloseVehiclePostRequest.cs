namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// Request body to open or close a vehicle. IsOpening false means close.
    /// </summary>
    public class OpenCloseVehiclePostRequest
    {
        public int Id { get; set; }

        public bool IsForced { get; set; }

        public bool IsOpening { get; set; }
    }
}
