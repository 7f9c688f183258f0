/*
 * Wraps three fixed damage positions, Front as 0, Back as 1 and Middle as 2, each pairing a byte
 * value with a text key. It also turns a stored byte or text back into the matching shared
 * instance. Both lookups rebuild a small dictionary from the static instances on every call and
 * take its single entry whose value matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.CheckIn
{
    public sealed class CheckInDamagePosition
    {
        #region Properties

        public string Text { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        public static readonly CheckInDamagePosition Front = new CheckInDamagePosition(0, "CheckIn_Content_DamageCheckStep_DamagePosition_Front");

        public static readonly CheckInDamagePosition Back = new CheckInDamagePosition(1, "CheckIn_Content_DamageCheckStep_DamagePosition_Back");

        public static readonly CheckInDamagePosition Middle = new CheckInDamagePosition(2, "CheckIn_Content_DamageCheckStep_DamagePosition_Middle");

        #endregion
        #region Constructors

        public CheckInDamagePosition(byte value, string text)
        {
            Value = value;
            Text = text;
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// Compares texts with ordinal, case-sensitive string equality. Single throws
        /// InvalidOperationException when no entry matches, so an unknown or null text raises
        /// instead of returning null.
        /// </summary>
        public static CheckInDamagePosition FromText(string text)
        {
            return GetText().Single(i => i.Value == text).Key;
        }

        /// <summary>
        /// FromValue(1) returns Back, and 3 or above throws.
        /// </summary>
        public static CheckInDamagePosition FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        public static IDictionary<CheckInDamagePosition, string> GetText()
        {
            return new Dictionary<CheckInDamagePosition, string>()
            {
                { Front, Front.Text },
                { Back, Back.Text },
                { Middle, Middle.Text }
            };
        }

        public static IDictionary<CheckInDamagePosition, byte> GetValues()
        {
            return new Dictionary<CheckInDamagePosition, byte>()
            {
                { Front, Front.Value },
                { Back, Back.Value },
                { Middle, Middle.Value }
            };
        }

        #endregion
    }
}
