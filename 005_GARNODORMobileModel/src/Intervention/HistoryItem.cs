/*
 * One history line: a label, its value, a success flag and the date-time kept as a string.
 */
using DaldeZo.Library.Notify;

namespace GARNODOR.Mobile.Model.Intervention
{
    public class HistoryItem : NotifyObject
    {
        #region Properties

        public string DateTime { get; set; }

        public bool IsSuccess { get; set; }

        public string Label { get; set; }

        public string LabelValue { get; set; }
        #endregion
    }
}
