/*
 * Holds a housing information value as a bool, parsed from text by SetValue and written back as
 * text by GetStringValue.
 */
using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
  public class HousingInformationBool : HousingInformation
  {
    public HousingInformationBool() { }

    public HousingInformationBool(HousingInformationEntityType type, string value, System.DateTime date) : base(type, value, date) { }
    public HousingInformationBool(HousingInformationEntityType type, string value, System.DateTime date, Booking booking) : base(type, value, date, booking) { }

    public override string GetStringValue() => Value.ToString();

    /// <summary>
    /// The match is exact and case-sensitive: only "True" or "1" give true, while "true", "0", null
    /// or any other text give false.
    /// </summary>
    protected override void SetValue(string value) => Value = value == true.ToString() || value == "1";
  }
}
