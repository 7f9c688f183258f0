/*
 * Short-valued housing information that parses its raw text into an Int16 when stored and turns it
 * back into text on request.
 */
using System;
using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
    public class HousingInformationShort : HousingInformation
    {
        public HousingInformationShort()
        {

        }
        public HousingInformationShort(HousingInformationEntityType type, string value, DateTime date) : base(type, value, date)
        {
        }

        public HousingInformationShort(HousingInformationEntityType type, string value, DateTime date, Booking booking) : base(type, value, date, booking)
        {
        }

        public override string GetStringValue()
        {
            // Formats the stored number back into text, so -5 gives "-5".
            return Value.ToString();
        }

        protected override void SetValue(string value)
        {
            // Convert.ToInt16 accepts only -32768 to 32767, so "40000" throws OverflowException,
            // non-numeric text throws FormatException and null gives 0.
            Value = Convert.ToInt16(value);
        }
    }
}
