/*
 * Tests the CountryHelper singleton's three lookups: one country by its two-letter code, the full
 * list for a culture, and a filtered list from given codes. Names follow the CultureInfo passed
 * in, and codes come back in lower case. A culture whose language has no names of its own falls
 * back to the base names, listed in code order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DaldeZo.Library.Country;
using Xunit;

namespace GARNODOR.Tests.Country
{
    public class CountryHelperTests
    {
        private static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        [Fact]
        public void GetCountry_FindsAnyCaseCode_InTheCultureLanguage_WithItsData()
        {
            var france = CountryHelper.Instance.GetCountry("FR", new CultureInfo("de-DE"));

            // Upper-case FR is found and returned as lower case, named in German for de-DE,
            // together with its coordinates, dialling prefix and numeric code.
            Assert.Equal(("fr", "Frankreich", 46.23m, 2.21m, "+33", "250"), (france.Code, france.Name, france.Latitude, france.Longitude, france.PhoneIdentificator, france.NumericCode));
            // Only the first eight bytes of the flag are compared with PngSignature.
            Assert.Equal(PngSignature, france.Flag.Take(8));
            Assert.Equal("Francia", CountryHelper.Instance.GetCountry("fr", new CultureInfo("it-IT")).Name);
            // An unknown code and an empty one both return null.
            Assert.Null(CountryHelper.Instance.GetCountry("zz", new CultureInfo("fr-FR")));
            Assert.Null(CountryHelper.Instance.GetCountry("", new CultureInfo("fr-FR")));
        }

        [Theory]
        [InlineData("en-GB", "gb,us", "United Kingdom")]
        [InlineData("fr-FR", "fr", "France")]
        public void List_HoldsEveryCountry_WithTheLanguageCountryFirst(string culture, string firstCodes, string firstName)
        {
            var list = CountryHelper.Instance.List(new CultureInfo(culture));

            // The list holds 249 entries for both cultures.
            Assert.Equal(249, list.Count);
            var first = firstCodes.Split(',');
            // The country or countries of the culture's language come first: gb then us for en-GB,
            // and only fr for fr-FR.
            Assert.Equal(first, list.Keys.Take(first.Length));
            Assert.Equal(firstName, list.Values.First().Name);
        }

        [Fact]
        public void List_LanguageWithoutFile_UsesTheBaseNames()
        {
            var list = CountryHelper.Instance.List(new CultureInfo("ja-JP"));

            // With no Japanese names the list starts at ad in code order, and the names are the
            // English base ones.
            Assert.Equal("ad", list.Keys.First());
            Assert.Equal("Germany", list["de"].Name);
        }

        [Fact]
        public void ListCountryFromCodeList_KeepsKnownLowerCaseCodes_InTheCultureLanguage()
        {
            var list = CountryHelper.Instance.ListCountryFromCodeList(new List<string> { "de", "it", "xx", "BE" }, new CultureInfo("es-ES"));

            // Only known lower-case codes are kept: xx is unknown and BE is left out. The result
            // is sorted by key before comparing, so the test does not depend on the dictionary's
            // order.
            Assert.Equal(new[] { ("de", "Alemania"), ("it", "Italia") }, list.Select(c => (c.Key, c.Value.Name)).OrderBy(c => c.Key));
        }
    }
}
