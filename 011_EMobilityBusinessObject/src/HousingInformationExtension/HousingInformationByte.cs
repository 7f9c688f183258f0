/*
 * Holds a housing information value as a byte, parsed from text by SetValue and written back as
 * text by GetStringValue.
 */
using System;

using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
  public class HousingInformationByte : HousingInformation
  {
    public HousingInformationByte() { }

    public HousingInformationByte(HousingInformationEntityType type, string value, System.DateTime date) : base(type, value, date) { }
    public HousingInformationByte(HousingInformationEntityType type, string value, System.DateTime date, Booking booking) : base(type, value, date, booking) { }

    public override string GetStringValue() => Value.ToString();

    /// <summary>
    /// Accepts 0 to 255 under the current culture: "256" throws OverflowException, "abc" throws
    /// FormatException, and null gives 0.
    /// </summary>
    protected override void SetValue(string value) => Value = Convert.ToByte(value);
  }
}
