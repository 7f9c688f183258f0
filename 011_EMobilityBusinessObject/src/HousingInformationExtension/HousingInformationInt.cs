/*
 * Integer-valued housing information that parses its raw text into an Int32 when stored and turns
 * it back into text on request.
 */
using System;
using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
    public class HousingInformationInt : HousingInformation
    {
        public HousingInformationInt()
        {

        }
        public HousingInformationInt(HousingInformationEntityType type, string value, DateTime date) : base(type, value, date)
        {
        }

        public HousingInformationInt(HousingInformationEntityType type, string value, DateTime date, Booking booking) : base(type, value, date, booking)
        {
        }

        public override string GetStringValue()
        {
            // Formats the stored number back into text, so 42 gives "42".
            return Value.ToString();
        }

        protected override void SetValue(string value)
        {
            // Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
            // throws OverflowException for values outside the Int32 range, such as "3000000000".
            Value = Convert.ToInt32(value);
        }
    }
}
