/*
 * Builds an in-memory country catalogue from CSV files and PNG flags embedded in the assembly,
 * then serves lookups by country code in the caller's language. A single lazily created helper
 * loads a base table first and then one table per supported language. Each language table copies
 * the base entry's coordinates, flag, phone identificator and numeric code, and only replaces the
 * name. Every lookup picks the language table that matches the culture's two-letter language, and
 * falls back to the base table when no table exists for that language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DaldeZo.Library.Country
{
    /// <summary>
    /// Plain data holder; localized instances reuse the same Flag array reference as their base
    /// entry rather than a separate copy.
    /// </summary>
    public class Country
    {
        public Country()
        {
        }

        public Country(string code, string name, decimal latitude, decimal longitude, Byte[] flag, string phoneIdentificator, string numericCode)
        {
            Code = code;
            Name = name;
            Latitude = latitude;
            Longitude = longitude;
            Flag = flag;
            PhoneIdentificator = phoneIdentificator;
            NumericCode = numericCode;
        }

        public string Code { get; set; }
        public string Name { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public Byte[] Flag { get; set; }
        public string PhoneIdentificator { get; set; }
        public string NumericCode { get; set; }
    }

    public class CountryHelper
    {
        /// <summary>
        /// The constructor, and so every resource read in Load, runs once, on the first access to
        /// Instance.
        /// </summary>
        static readonly Lazy<CountryHelper> LazySingleton = new Lazy<CountryHelper>(() => new CountryHelper());
        public static CountryHelper Instance => LazySingleton.Value;

        /// <summary>
        /// Base table keyed by lowercase country code, with names taken from the base file.
        /// </summary>
        private readonly Dictionary<string, Country> listCountry;
        /// <summary>
        /// Two-letter language code mapped to a table of lowercase country code to localized
        /// Country.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, Country>> listCountryLanguage;

        private CountryHelper()
        {
            listCountry = new Dictionary<string, Country>();
            listCountryLanguage = new Dictionary<string, Dictionary<string, Country>>();
            Load();
        }

        public Dictionary<string, Country> List() => List(CultureInfo.CurrentCulture);

        public Dictionary<string, Country> List(CultureInfo culture)
        {
            var language = culture.TwoLetterISOLanguageName;
            // A culture with no table, for example "ja", gets the base table with its base-file
            // names.
            var dic = listCountryLanguage.ContainsKey(language) ? listCountryLanguage[language] : listCountry;
            var result = new Dictionary<string, Country>();

            // English puts "gb" and "us" first in the result and then adds the remaining countries
            // in the table's order.
            if (language == "en")
            {
                var unitedKingdom = dic.ContainsKey("gb") ? dic["gb"] : null;
                var unitedStates = dic.ContainsKey("us") ? dic["us"] : null;
                // If either code is missing from the table, the key is still added with a null
                // value.
                result.Add("gb", unitedKingdom);
                result.Add("us", unitedStates);
                foreach (var country in dic.Where(obj => obj.Key != "gb" && obj.Key != "us"))
                {
                    result.Add(country.Key, country.Value);
                }

                return result;
            }

            // The language code doubles as a country code, so "fr" puts France first and "de" puts
            // Germany first.
            var languageCountry = dic.ContainsKey(language) ? dic[language] : null;
            if (languageCountry != null)
            {
                result.Add(language, languageCountry);
                foreach (var country in dic.Where(obj => obj.Key != language))
                {
                    result.Add(country.Key, country.Value);
                }
            }
            else
            {
                // With no matching country, the stored table itself is returned instead of a new
                // dictionary.
                result = dic;
            }

            return result;
        }

        public Dictionary<string, Country> ListCountryFromCodeList(List<string> listCode) => ListCountryFromCodeList(listCode, CultureInfo.CurrentCulture);

        public Dictionary<string, Country> ListCountryFromCodeList(List<string> listCode, CultureInfo culture)
        {
            var language = culture.TwoLetterISOLanguageName;
            var listCountryForLanguage = listCountryLanguage.ContainsKey(language) ? listCountryLanguage[language] : listCountry;

            // Codes are compared as given, with no lowercasing, so "FR" matches nothing because
            // all keys are lowercase.
            return listCountryForLanguage.Where(obj => listCode.Contains(obj.Key)).ToDictionary(obj => obj.Key, obj => obj.Value);
        }

        public Country GetCountry(string code) => GetCountry(code, CultureInfo.CurrentCulture);

        public Country GetCountry(string code, CultureInfo culture)
        {
            // Null or empty codes return null before any table is touched.
            if (string.IsNullOrEmpty(code)) return null;

            // Keys are stored lowercase, so "FR" and "fr" find the same entry.
            code = code.ToLowerInvariant();
            var language = culture.TwoLetterISOLanguageName;
            var currentDic = listCountryLanguage.ContainsKey(language) ? listCountryLanguage[language] : listCountry;
            if (currentDic.ContainsKey(code))
            {
                return currentDic[code];
            }

            return null;
        }

        /// <summary>
        /// The base file must be read first, because each language row is built from the base entry
        /// that has the same code.
        /// </summary>
        private void Load()
        {
            var enFileName = "DaldeZo.Library.Country.countries.csv";
            var files = new Dictionary<string, string> {
                {"de", "DaldeZo.Library.Country.countries-de.csv"},
                {"en", "DaldeZo.Library.Country.countries-en.csv"},
                {"es", "DaldeZo.Library.Country.countries-es.csv"},
                {"fr", "DaldeZo.Library.Country.countries-fr.csv"},
                {"it", "DaldeZo.Library.Country.countries-it.csv"},
                {"nl", "DaldeZo.Library.Country.countries-nl.csv"},
                {"pt", "DaldeZo.Library.Country.countries-pt.csv"}
            };

            // Each base row holds code;latitude;longitude;name;phone identificator;numeric code.
            using (var stream = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(enFileName)))
            {
                string line;
                while ((line = stream.ReadLine()) != null)
                {
                    var line_splited = line.Split(';');
                    var code = line_splited[0].ToLowerInvariant();
                    // An empty coordinate becomes 0, and the invariant culture means "48.85"
                    // parses with a dot whatever the current culture is.
                    var latitude = string.IsNullOrEmpty(line_splited[1]) ? 0 : Convert.ToDecimal(line_splited[1], CultureInfo.InvariantCulture);
                    var longitude = string.IsNullOrEmpty(line_splited[2]) ? 0 : Convert.ToDecimal(line_splited[2], CultureInfo.InvariantCulture);
                    var name = line_splited[3];
                    var phoneIdentificator = line_splited[4];
                    var numericCode = line_splited[5];

                    // Each code needs an embedded flag named after its lowercase code, for example
                    // the "fr" row reads the resource ending in "flag.fr.png".
                    using (var flagStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DaldeZo.Library.Country.flag." + code + ".png"))
                    {
                        // The buffer is sized to the stream's full length and filled with a single
                        // Read call.
                        var imgArray = new byte[flagStream.Length];
                        flagStream.Read(imgArray, 0, imgArray.Length);

                        // A code that appears twice in the base file makes Add throw and stops
                        // loading.
                        listCountry.Add(code, new Country(code, name, latitude, longitude, imgArray, phoneIdentificator, numericCode));
                    }
                }
            }

            foreach (var file in files)
            {
                // A table is registered for every language before its file is read, so a language
                // file with no rows still yields an empty table.
                listCountryLanguage.Add(file.Key, new Dictionary<string, Country>());
                using (var stream = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(file.Value)))
                {
                    string line;
                    while ((line = stream.ReadLine()) != null)
                    {
                        var line_splited = line.Split(';');
                        var code = line_splited[0].ToLowerInvariant();
                        // Language rows only need code;name, and any later fields are ignored.
                        var name = line_splited[1];

                        // Codes that are absent from the base file are skipped, so a language
                        // table never holds more countries than the base table.
                        if (listCountry.ContainsKey(code))
                        {
                            var baseCountry = listCountry[code];
                            var country = new Country(code, name, baseCountry.Latitude, baseCountry.Longitude, baseCountry.Flag, baseCountry.PhoneIdentificator, baseCountry.NumericCode);

                            listCountryLanguage[file.Key].Add(code, country);
                        }
                    }
                }
            }
        }
    }
}
