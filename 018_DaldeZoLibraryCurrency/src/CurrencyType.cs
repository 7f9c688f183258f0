namespace DaldeZo.Library.Currency
{
    /// <summary>
    /// Represents the structure containing the available currencies.
    /// </summary>
    public enum CurrencyType : byte
    {
        /// <summary>
        /// Euro.
        /// </summary>
        Euro,

        /// <summary>
        /// United State Dollar.
        /// </summary>
        UnitedStateDollar,

        /// <summary>
        /// Pound Sterling.
        /// </summary>
        PoundSterling,

        /// <summary>
        /// Japanese Yen.
        /// </summary>
        JapaneseYen,

        /// <summary>
        /// Swiss Franc.
        /// </summary>
        SwissFranc
    }
}
