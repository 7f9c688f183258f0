/*
 * Records one material used in an intervention, tied to it by InterventionId and MaterialId. The
 * phone operator, badge reader type and housing type are nullable, so each can be left unset.
 */
using EMobility.Entities;

namespace GARNODOR.Entities
{
    /// <summary>
    /// Badge readers; the validator accepts NONE up to HID, both included.
    /// </summary>
    public enum BadgeReaderType : byte
    {
        NONE = 0,
        Spring = 1,
        SpringWithoutLEDFeedback = 2,
        RENVATOR = 3,
        HID = 4
    }

    public class InterventionMaterialEntity : BaseEntity
    {
        public string Number { get; set; }
        public int InterventionId { get; set; }
        public int MaterialId { get; set; }
        public int? PhoneOperatorId { get; set; }
        public bool IsReference { get; set; }
        /// <summary>
        /// The property has the same name as its enum type, which C# allows; member access on the
        /// name still resolves here.
        /// </summary>
        public BadgeReaderType? BadgeReaderType { get; set; }
        public HousingTypeEntityEnum? HousingType { get; set; }
        public string SerialNumber { get; set; }
    }
}
