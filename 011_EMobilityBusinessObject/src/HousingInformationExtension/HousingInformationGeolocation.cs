/*
 * Turns a housing information type code and its raw text into a typed HousingInformation object.
 * HousingInformationHelper is reached through its lazily built Instance and keeps a table that
 * maps each known HousingInformationEntityType to one HousingInformationGenericType. The main
 * GetValue overload switches on that kind and constructs the matching subclass with the date and
 * an optional Booking. The other overloads only reshape their input and delegate to it: two pass a
 * null booking, one unpacks an entity, and GetGeolocationValue packs coordinates into text.
 * Unknown types and construction failures are logged and give null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EMobility.Entities;
using DaldeZo.Library.DateFormat;

namespace EMobility.BusinessObject.HousingInformationExtension
{
    /// <summary>
    /// Subclass for the geolocation kinds, keeping text such as the semicolon-separated string
    /// built by GetGeolocationValue as a string rather than splitting it into numbers.
    /// </summary>
    public class HousingInformationGeolocation : HousingInformation
    {
        public HousingInformationGeolocation()
        {
        }
        public HousingInformationGeolocation(HousingInformationEntityType type, string value, DateTime date) : base(type, value, date)
        {            
        }
        public HousingInformationGeolocation(HousingInformationEntityType type, string value, DateTime date, Booking booking) : base(type, value, date, booking)
        {            
        }

        /// <summary>
        /// Returns the stored text through ToString, so a string Value comes back unchanged.
        /// </summary>
        public override string GetStringValue()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Stores the text unchanged with no parsing, so a malformed coordinate part is accepted
        /// here without error.
        /// </summary>
        protected override void SetValue(string value)
        {
            Value = value;
        }
    }

    public class HousingInformationHelper
    {
        /// <summary>
        /// In its default thread-safe mode, Lazy&lt;T&gt; runs this factory once, on the first read
        /// of Instance, so every caller shares one helper and one table.
        /// </summary>
        private static readonly Lazy<HousingInformationHelper> LazySingleton = new Lazy<HousingInformationHelper>(() => { return new HousingInformationHelper(); });

        /// <summary>
        /// Private, so the only instance is the one LazySingleton builds.
        /// </summary>
        private HousingInformationHelper()
        {
            // Each code maps to exactly one value kind. The collection initializer calls Add, so
            // listing a key twice would throw ArgumentException when the singleton is first built.
            // The order of entries has no effect; for example, 7 is listed before 6 and 100 after
            // 166. Codes missing from this table make GetValue log an error and return null.
            DictionaryHousingInformationGenericType = new Dictionary<HousingInformationEntityType, HousingInformationGenericType>() {
                { (HousingInformationEntityType)0, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)1, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)2, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)3, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)4, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)5, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)7, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)6, HousingInformationGenericType.housingInformationEmpty },
                { HousingInformationEntityType.GeolocationCoordinates, HousingInformationGenericType.housingInformationGeolocation },
                { (HousingInformationEntityType)41, HousingInformationGenericType.housingInformationInt },
                { (HousingInformationEntityType)42, HousingInformationGenericType.housingInformationShort },
                { (HousingInformationEntityType)43, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)44, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)45, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)46, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)47, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)48, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)49, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)50, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)51, HousingInformationGenericType.housingInformationDateTime },
                { (HousingInformationEntityType)61, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)62, HousingInformationGenericType.housingInformationShort },
                { (HousingInformationEntityType)63, HousingInformationGenericType.housingInformationShort },
                { (HousingInformationEntityType)64, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)81, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)82, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)83, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)84, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)85, HousingInformationGenericType.housingInformationInt },
                { (HousingInformationEntityType)151, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)152, HousingInformationGenericType.housingInformationByte },
                { (HousingInformationEntityType)153, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)154, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)155, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)156, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)157, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)158, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)159, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)160, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)161, HousingInformationGenericType.housingInformationBool },
                { (HousingInformationEntityType)162, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)163, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)164, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)165, HousingInformationGenericType.housingInformationShort },
                { (HousingInformationEntityType)166, HousingInformationGenericType.housingInformationDateTime },
                { (HousingInformationEntityType)100, HousingInformationGenericType.housingInformationShort },
                { (HousingInformationEntityType)201, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)202, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)203, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)204, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)205, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)206, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)207, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)208, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)209, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)210, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)211, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)212, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)213, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)214, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)215, HousingInformationGenericType.housingInformationGeolocation },
                { (HousingInformationEntityType)216, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)217, HousingInformationGenericType.housingInformationGeolocation },
                { (HousingInformationEntityType)218, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)219, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)220, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)221, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)223, HousingInformationGenericType.housingInformationGeolocation },
                { (HousingInformationEntityType)224, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)225, HousingInformationGenericType.housingInformationString },
                { (HousingInformationEntityType)226, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)227, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)228, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)229, HousingInformationGenericType.housingInformationEmpty },
                { (HousingInformationEntityType)255, HousingInformationGenericType.housingInformationString },

            };
        }

        /// <summary>
        /// Dictionary of correspondance between entity types uses in web application and the type of EntityValueBase whe need to manage them for boot processus
        /// </summary>
        public Dictionary<HousingInformationEntityType, HousingInformationGenericType> DictionaryHousingInformationGenericType { get; private set; }

        /// <summary>
        /// Launch singleton instance
        /// </summary>
        public static HousingInformationHelper Instance { get { return LazySingleton.Value; } }

        /// <summary>
        /// Return specific entities of EntityValueBase managed for Housing regarding the type of the entity of Service
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public async Task<HousingInformation> GetValue(HousingInformationEntityType type, string value, DateTime date, Booking booking)
        {
            // Stays null unless a case below constructs an object, so an unknown type and a failed
            // conversion both reach the caller as null.
            HousingInformation result = null;
            // The later else pairs with this if because the whole try/catch counts as one
            // statement, so only types found in the table enter the try.
            if (DictionaryHousingInformationGenericType.ContainsKey(type))
                try
                {
                    // All nine kinds have a case and there is no default, so the mapped kind alone
                    // picks the subclass. For example, a type mapped to housingInformationShort
                    // with value "12" builds a HousingInformationShort from "12".
                    switch (DictionaryHousingInformationGenericType[type])
                    {
                        case HousingInformationGenericType.housingInformationEmpty:
                            // This constructor takes no value argument, so the incoming text is
                            // dropped for types mapped to the empty kind.
                            result = new HousingInformationEmpty(type, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationString:
                            result = new HousingInformationString(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationBool:
                            result = new HousingInformationBool(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationByte:
                            result = new HousingInformationByte(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationShort:
                            result = new HousingInformationShort(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationInt:
                            result = new HousingInformationInt(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationDecimal:
                            result = new HousingInformationDecimal(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationDateTime:
                            result = new HousingInformationDateTime(type, value, date, booking);
                            break;
                        case HousingInformationGenericType.housingInformationGeolocation:
                            result = new HousingInformationGeolocation(type, value, date, booking);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A throw from any constructor above, such as a numeric subclass failing to
                    // parse its text, is logged with the type and raw value and then swallowed, so
                    // result stays null.
                    await DaldeZo.Library.Logger.LogObservable.Instance.ErrorException(ex, string.Format("Error during conversion of HousingInformationType for type {0} and value {1}", type, value));
                }
            else await DaldeZo.Library.Logger.LogObservable.Instance.Error(string.Format("Can't find any available HousingInformationType for type {0} and value {1}", type, value));

            return result;
        }

        /// <summary>
        /// Same lookup with no booking, passing null for it just as GetGeolocationValue does.
        /// </summary>
        public async Task<HousingInformation> GetValue(HousingInformationEntityType type, string value, DateTime date)
        {
            return await GetValue(type, value, date, null);
        }

        /// <summary>
        /// Keeps two dates apart: geolocationDate is written into the value text, while date
        /// becomes the record's own date.
        /// </summary>
        public async Task<HousingInformation> GetGeolocationValue(int latitude, int longitude, DateTime geolocationDate, DateTime date)
        {
            // For example, latitude 48 and longitude -2 give "48;-2;" followed by geolocationDate
            // as formatted by ToSortableDateTime.
            string stringValue = $"{latitude};{longitude};{geolocationDate.ToSortableDateTime()}";
            // The table maps GeolocationCoordinates to the geolocation kind, so unless
            // construction throws, the result is a HousingInformationGeolocation holding
            // stringValue as it is.
            return await GetValue(HousingInformationEntityType.GeolocationCoordinates, stringValue, date, null);
        }

        /// <summary>
        /// Return specific entities of EntityValueBase managed for Housing regarding the type of the entity of Service
        /// </summary>
        /// <param name="housingInformationEntity"></param>
        /// <returns></returns>
        public async Task<HousingInformation> GetValue(HousingInformationEntity housingInformationEntity, Booking booking)
        {
            // The entity's properties are read before the main overload's try block runs, so a
            // null entity throws NullReferenceException to the caller instead of being logged.
            return await GetValue(housingInformationEntity.Type, housingInformationEntity.Value, housingInformationEntity.Date, booking);
        }
    }
}
