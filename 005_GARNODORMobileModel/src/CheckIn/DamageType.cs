/*
 * Pairs a title with a byte value as plain auto-properties that raise no notifications.
 */
using DaldeZo.Library.Notify;

namespace GARNODOR.Mobile.Model.CheckIn
{
    public class DamageType : NotifyObject
    {
        #region Properties

        public string Title { get; set; }

        public byte Value { get; set; }
        #endregion
    }
}
