namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// Uploads a damage photo as raw bytes for an intervention.
    /// </summary>
    public class DamageReportPostRequest
    {
        public int InterventionId { get; set; }

        public byte[] Photo { get; set; }
    }
}
