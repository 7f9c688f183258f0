/*
 * Holds a housing information value as a decimal, converting to and from text with the invariant
 * culture so the stored text is the same on every machine.
 */
using System;
using System.Globalization;

using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
  public class HousingInformationDecimal : HousingInformation
  {
    public HousingInformationDecimal() { }

    public HousingInformationDecimal(HousingInformationEntityType type, string value, System.DateTime date) : base(type, value, date) { }
    public HousingInformationDecimal(HousingInformationEntityType type, string value, System.DateTime date, Booking booking) : base(type, value, date, booking) { }

    /// <summary>
    /// For example, 12.5 becomes "12.5" even where the current culture writes "12,5".
    /// </summary>
    public override string GetStringValue() => Convert.ToDecimal(Value).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Parsing here uses the invariant culture, matching the output above.
    /// </summary>
    protected override void SetValue(string value) => Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
  }
}
