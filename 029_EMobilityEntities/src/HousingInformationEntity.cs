using System;

namespace EMobility.Entities
{
    /// <summary>
    /// Kinds of reading a box reports. Each value the reading helper knows is named after how it
    /// keeps the reading: Empty (type and date only), Text, Bool, Byte, Short, Int, DateTime or
    /// Geolocation (text kept as given), followed by the number. GeolocationCoordinates (222) is the
    /// "latitude;longitude;time" text built by GetGeolocationValue. KeyBoxConnected is the event a
    /// key box sends when it connects; the reading helper has no entry for it.
    /// </summary>
    public enum HousingInformationEntityType : byte
    {
        EmptyReading0 = 0,
        EmptyReading1 = 1,
        TextReading2 = 2,
        TextReading3 = 3,
        TextReading4 = 4,
        TextReading5 = 5,
        EmptyReading6 = 6,
        EmptyReading7 = 7,
        IntReading41 = 41,
        ShortReading42 = 42,
        BoolReading43 = 43,
        BoolReading44 = 44,
        BoolReading45 = 45,
        BoolReading46 = 46,
        EmptyReading47 = 47,
        BoolReading48 = 48,
        BoolReading49 = 49,
        TextReading50 = 50,
        DateTimeReading51 = 51,
        ByteReading61 = 61,
        ShortReading62 = 62,
        ShortReading63 = 63,
        BoolReading64 = 64,
        ByteReading81 = 81,
        ByteReading82 = 82,
        ByteReading83 = 83,
        ByteReading84 = 84,
        IntReading85 = 85,
        ShortReading100 = 100,
        TextReading151 = 151,
        ByteReading152 = 152,
        TextReading153 = 153,
        EmptyReading154 = 154,
        TextReading155 = 155,
        EmptyReading156 = 156,
        TextReading157 = 157,
        BoolReading158 = 158,
        TextReading159 = 159,
        BoolReading160 = 160,
        BoolReading161 = 161,
        TextReading162 = 162,
        TextReading163 = 163,
        TextReading164 = 164,
        ShortReading165 = 165,
        DateTimeReading166 = 166,
        EmptyReading201 = 201,
        EmptyReading202 = 202,
        EmptyReading203 = 203,
        TextReading204 = 204,
        EmptyReading205 = 205,
        EmptyReading206 = 206,
        EmptyReading207 = 207,
        EmptyReading208 = 208,
        EmptyReading209 = 209,
        EmptyReading210 = 210,
        EmptyReading211 = 211,
        EmptyReading212 = 212,
        EmptyReading213 = 213,
        EmptyReading214 = 214,
        GeolocationReading215 = 215,
        EmptyReading216 = 216,
        GeolocationReading217 = 217,
        TextReading218 = 218,
        EmptyReading219 = 219,
        TextReading220 = 220,
        TextReading221 = 221,
        GeolocationCoordinates = 222,
        GeolocationReading223 = 223,
        EmptyReading224 = 224,
        TextReading225 = 225,
        EmptyReading226 = 226,
        EmptyReading227 = 227,
        EmptyReading228 = 228,
        EmptyReading229 = 229,
        TextReading255 = 255,
        KeyBoxConnected = 230,
        CLIENT_ABANDON = 231
    }

    /// <summary>
    /// One reading of a box as stored: its kind, the raw text and when it was taken.
    /// </summary>
    public class HousingInformationEntity : BaseEntity
    {
        public HousingInformationEntityType Type { get; set; }
        public string Value { get; set; }
        public DateTime Date { get; set; }
    }
}
