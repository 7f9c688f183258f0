/*
 * Carries one typed housing reading: a type, the date it was taken, an optional Booking and a
 * value held as object. Text passed to the constructor goes through the virtual SetValue, so a
 * subclass can store a parsed value instead of the raw string. GetStringValue and ToString turn
 * the value back into text.
 */
using EMobility.Entities;
using System;
using DaldeZo.Library.DateFormat;

namespace EMobility.BusinessObject
{
    public class HousingInformation
    {
        #region Constructors

        public HousingInformation()
        {
        }

        public HousingInformation(HousingInformationEntityType type, string value, DateTime date)
        {
            this.Type = type;
            this.Date = date;

            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    // Any exception from SetValue, including one from an override, is replaced by
                    // a FormatException that names the value and the type.
                    this.SetValue(value);
                }
                catch
                {
                    throw new FormatException(string.Format("Cannot set value {0} for the Type {1}", value, type));
                }
            }
            else
                this.Value = null;
        }

        public HousingInformation(HousingInformationEntityType type, string value, DateTime date, Booking booking)
            : this(type, value, date)
        {
            this.Booking = booking;
        }

        #endregion Constructors

        #region Properties

        public DateTime Date { get; set; }

        public HousingInformationEntityType Type { get; set; }

        public string TypeDisplay { get { return this.Type.ToString(); } }

        public object Value { get; set; }

        public Booking Booking { get; set; }

        #endregion Properties

        #region Methods

        public virtual string GetStringValue()
        {
            // Value must be set before this is called, because the constructor leaves it null for
            // a null or empty string.
            return this.Value.ToString();
        }

        protected virtual void SetValue(string value)
        {
            this.Value = value;
        }

        public override string ToString()
        {
            // A null Value prints as empty text, so the output ends with "Value=".
            return string.Format("{0}={1}|{2}={3}|{4}={5}",
                        "Date", Format.ToSortableDateTime(this.Date),
                        "Type", this.Type,
                        "Value", this.Value);
        }

        #endregion Methods
    }
}
