using System;
using System.Collections.Generic;

namespace DaldeZo.Library.Currency
{
    /// <summary>
    /// Represents all helper methods for currency related operations.
    /// </summary>
    public class CurrencyHelper
    {
        /// <summary>
        /// Sets or retrieves the collection of <see cref="CurrencyType"/>s which have numeric code defined by International Standard Organization’s 4217 standard.
        /// </summary>
        private readonly Dictionary<CurrencyType, ushort> dictionaryCurrencyNumber = new Dictionary<CurrencyType, ushort>
        {
            {CurrencyType.Euro, 978},
            {CurrencyType.UnitedStateDollar, 840},
            {CurrencyType.PoundSterling, 826},
            {CurrencyType.JapaneseYen, 392},
            {CurrencyType.SwissFranc, 756}
        };

        /// <summary>
        /// Sets or retrieves the collection of <see cref="CurrencyType"/>s which have abbreviation with three alphabetic characters defined by International Standard Organization’s 4217 standard.
        /// </summary>
        private readonly Dictionary<CurrencyType, string> dictionaryCurrencyCode = new Dictionary<CurrencyType, string>
        {
            {CurrencyType.Euro, "EUR"},
            {CurrencyType.UnitedStateDollar, "USD"},
            {CurrencyType.PoundSterling, "GBP"},
            {CurrencyType.JapaneseYen, "JPY"},
            {CurrencyType.SwissFranc, "CHF" }
        };

        /// <summary>
        /// Sets or retrieves the collection of <see cref="CurrencyType"/>s which have string abbreviation.
        /// </summary>
        private readonly Dictionary<CurrencyType, string> dictionaryCurrencyName = new Dictionary<CurrencyType, string>
        {
            {CurrencyType.Euro, "€"},
            {CurrencyType.UnitedStateDollar, "$"},
            {CurrencyType.PoundSterling, "£"},
            {CurrencyType.JapaneseYen, "¥"},
            {CurrencyType.SwissFranc, "₣"}
        };

        /// <summary>
        /// Constructs an instance of <see cref="CurrencyHelper"/>.
        /// </summary>
        private CurrencyHelper()
        {
        }

        /// <summary>
        /// Returns the singleton of the <see cref="CurrencyHelper"/>.
        /// </summary>
        public static CurrencyHelper Instance
        {
            get
            {
                // Lazy<T> with its default mode builds the instance once even if several threads
                // read Instance at the same time, and it defers creation until the first read.
                // Without it, concurrent first calls could each create their own helper.
                return LazySingleton.Value;
            }
        }

        /// <summary>
        /// Returns the Numeric currency Code of the <see cref="CurrencyType"/> parameter.
        /// </summary>
        /// <param name="currencyType">The parameter of <see cref="CurrencyType"/>.</param>
        /// <returns>ushort Numeric currency Code, or 0 if unknown.</returns>
        public ushort GetCurrencyNumber(CurrencyType currencyType)
        {
            // CurrencyType is a byte enum, so any value from 0 to 255 can be cast in even though
            // only 0 to 4 are named. This check turns such values into 0 instead of letting the
            // indexer throw KeyNotFoundException.
            if (!this.dictionaryCurrencyNumber.ContainsKey(currencyType))
            {
                // 0 is not among the numeric codes in the table, so callers can treat it as
                // "unknown". For example, (CurrencyType)7 returns 0 while Euro returns 978.
                return 0;
            }

            return this.dictionaryCurrencyNumber[currencyType];
        }

        /// <summary>
        /// Returns the Alphabetic currency Code of the <see cref="CurrencyType"/> parameter.
        /// </summary>
        /// <param name="currencyType">The parameter of <see cref="CurrencyType"/>.</param>
        /// <returns>string Alphabetic currency Code.</returns>
        public string GetCurrencyCode(CurrencyType currencyType)
        {
            // Unnamed enum values return an empty string here rather than throwing. A new currency
            // needs an entry in all three tables, or it will read as unknown in whichever table
            // lacks it.
            if (!this.dictionaryCurrencyCode.ContainsKey(currencyType))
            {
                return string.Empty;
            }

            return this.dictionaryCurrencyCode[currencyType];
        }

        /// <summary>
        /// Returns the signal of the currency's name of the <see cref="CurrencyType"/> parameter.
        /// </summary>
        /// <param name="currencyType">The parameter of <see cref="CurrencyType"/>.</param>
        /// <returns>string The signal of the currency.</returns>
        public string GetCurrencyName(CurrencyType currencyType)
        {
            // The symbol table is looked up by itself, so a currency can have a code but no
            // symbol. In that case only this method returns an empty string.
            if (!this.dictionaryCurrencyName.ContainsKey(currencyType))
            {
                return string.Empty;
            }

            return this.dictionaryCurrencyName[currencyType];
        }

        /// <summary>
        /// Sets or retrieves the single instance of <see cref="CurrencyHelper"/> class.
        /// </summary>
        private static readonly Lazy<CurrencyHelper> LazySingleton = new Lazy<CurrencyHelper>(() => new CurrencyHelper());
    }
}
