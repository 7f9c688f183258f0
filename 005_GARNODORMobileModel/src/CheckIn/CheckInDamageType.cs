/*
 * Defines four fixed damage types numbered 0 to 3, Bodywork, Mechanical, Condition and Other, each
 * with a text key, and maps a stored byte back to its shared instance. Unlike the position and
 * side wrappers, it offers lookup only by value, not by text.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.CheckIn
{
    public sealed class CheckInDamageType
    {
        #region Properties

        public string Text { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        public static readonly CheckInDamageType Bodywork = new CheckInDamageType(0, "CheckIn_Content_DamageCheckStep_DamageType_Bodywork");

        public static readonly CheckInDamageType Mechanical = new CheckInDamageType(1, "CheckIn_Content_DamageCheckStep_DamageType_Mechanical");

        public static readonly CheckInDamageType Condition = new CheckInDamageType(2, "CheckIn_Content_DamageCheckStep_DamageType_Condition");

        public static readonly CheckInDamageType Other = new CheckInDamageType(3, "CheckIn_Content_DamageCheckStep_DamageType_Other");

        #endregion
        #region Constructors

        public CheckInDamageType(byte value, string text)
        {
            Value = value;
            Text = text;
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// Builds a fresh four-entry dictionary and returns the key whose byte matches.
        /// FromValue(3) gives Other, while 4 or above makes Single throw InvalidOperationException.
        /// </summary>
        public static CheckInDamageType FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        public static IDictionary<CheckInDamageType, byte> GetValues()
        {
            return new Dictionary<CheckInDamageType, byte>()
            {
                { Bodywork, Bodywork.Value },
                { Mechanical, Mechanical.Value },
                { Condition, Condition.Value },
                { Other, Other.Value }
            };
        }

        #endregion
    }
}
