/*
 * Holds a housing information entry with no separate value: both typed constructors pass
 * type.ToString() as its text value.
 */
using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
  public class HousingInformationEmpty : HousingInformation
  {
    public HousingInformationEmpty() { }

    public HousingInformationEmpty(HousingInformationEntityType type, System.DateTime date) : base(type, type.ToString(), date) { }
    public HousingInformationEmpty(HousingInformationEntityType type, System.DateTime date, Booking booking) : base(type, type.ToString(), date, booking) { }

    public override string GetStringValue() => Value.ToString();

    /// <summary>
    /// The string is stored unchanged, so GetStringValue returns the same text.
    /// </summary>
    protected override void SetValue(string value) => Value = value;
  }
}
