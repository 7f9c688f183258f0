/*
 * Text-valued housing information that stores its raw text unchanged and returns it as it is on
 * request.
 */
using System;
using EMobility.Entities;

namespace EMobility.BusinessObject.HousingInformationExtension
{
    public class HousingInformationString : HousingInformation
    {
        public HousingInformationString()
        {
        }

        public HousingInformationString(HousingInformationEntityType type, string value, DateTime date) : base(type, value, date)
        {
        }

        public HousingInformationString(HousingInformationEntityType type, string value, DateTime date, Booking booking) : base(type, value, date, booking)
        {
        }

        public override string GetStringValue()
        {
            // Value only ever holds the text assigned by SetValue, so ToString returns that same
            // text.
            return Value.ToString();
        }

        protected override void SetValue(string value)
        {
            // No conversion takes place, so unlike the numeric subclasses this step cannot fail on
            // any text it is given.
            Value = value;
        }
    }
}
