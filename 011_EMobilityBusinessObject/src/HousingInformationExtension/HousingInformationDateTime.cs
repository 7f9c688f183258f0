/*
 * Holds a housing information value as a DateTime, parsed from text by SetValue and written back
 * as text through Format.ToSortableDateTime.
 */
using System;
using EMobility.Entities;
using DaldeZo.Library.DateFormat;

namespace EMobility.BusinessObject.HousingInformationExtension
{
  public class HousingInformationDateTime : HousingInformation
  {
    public HousingInformationDateTime() { }

    public HousingInformationDateTime(HousingInformationEntityType type, string value, System.DateTime date) : base(type, value, date) { }
    public HousingInformationDateTime(HousingInformationEntityType type, string value, System.DateTime date, Booking booking) : base(type, value, date, booking) { }

    public override string GetStringValue() => Format.ToSortableDateTime(Convert.ToDateTime(Value));

    /// <summary>
    /// Parses with the current culture's date rules; null gives DateTime.MinValue and unparsable
    /// text throws FormatException.
    /// </summary>
    protected override void SetValue(string value) => Value = Convert.ToDateTime(value);
  }
}
