/*
 * Holds one recorded damage as three plain strings; its auto-properties raise no change
 * notifications themselves.
 */
using DaldeZo.Library.Notify;

namespace GARNODOR.Mobile.Model.CheckIn
{
    public class DamageItem : NotifyObject
    {
        #region Properties

        public string Position { get; set; }

        public string Side { get; set; }

        public string Type { get; set; }
        #endregion
    }
}
