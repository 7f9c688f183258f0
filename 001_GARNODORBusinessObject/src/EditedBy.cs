/*
 * Records who created and who last updated an object. Both names start as empty strings rather
 * than null.
 */
namespace GARNODOR.BusinessObject
{
    public class EditedBy
    {
        public EditedBy()
        {
            CreatedBy = string.Empty;
            UpdatedBy = string.Empty;
        }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }
    }
}
