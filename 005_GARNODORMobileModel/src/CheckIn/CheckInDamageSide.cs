/*
 * Wraps the two fixed damage sides, Right as 0 and Left as 1, each with a text key, and turns a
 * byte or text back into the shared instance. FromText and FromValue each build a fresh dictionary
 * from the two statics on every call and take the single entry whose value matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.CheckIn
{
    public sealed class CheckInDamageSide
    {
        #region Properties

        public string Text { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        public static readonly CheckInDamageSide Right = new CheckInDamageSide(0, "CheckIn_Content_DamageCheckStep_DamageSide_Right");

        public static readonly CheckInDamageSide Left = new CheckInDamageSide(1, "CheckIn_Content_DamageCheckStep_DamageSide_Left");

        #endregion
        #region Constructors

        /// <summary>
        /// An instance made here is a new object, and the dictionaries key on reference equality,
        /// so the lookups never return it; they only hand back Right or Left.
        /// </summary>
        public CheckInDamageSide(byte value, string text)
        {
            Value = value;
            Text = text;
        }

        #endregion
        #region Public Functions

        public static CheckInDamageSide FromText(string text)
        {
            return GetText().Single(i => i.Value == text).Key;
        }

        public static CheckInDamageSide FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        public static IDictionary<CheckInDamageSide, string> GetText()
        {
            return new Dictionary<CheckInDamageSide, string>
            {
                { Right, Right.Text },
                { Left, Left.Text }
            };
        }

        public static IDictionary<CheckInDamageSide, byte> GetValues()
        {
            return new Dictionary<CheckInDamageSide, byte>()
            {
                { Right, Right.Value },
                { Left, Left.Value }
            };
        }

        #endregion
    }
}
