/*
 * Snapshot of a housing's equipment and identifiers: badge reader and its optional type, phone
 * operator, end-booking button, numbers, kit and stop key. Clone copies the snapshot.
 */
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class CurrentHousingInformation
    {
        public string BadgeReader { get; set; }

        public BadgeReaderType? BadgeReaderType { get; set; }

        public PhoneOperator PhoneOperator { get; set; }

        public string EndBookingButton { get; set; }

        public string HousingNumber { get; set; }

        public string HousingPhone { get; set; }

        public string KitEasyWay { get; set; }

        public string StopKey { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Strings are shared but immutable, so editing the
        /// copy's strings leaves the original alone; a reference-typed member would be shared by
        /// both.
        /// </summary>
        public CurrentHousingInformation Clone()
        {
            return (CurrentHousingInformation)MemberwiseClone();
        }
    }
}
