/*
 * Value kinds, stored as bytes 0 to 8, that HousingInformationHelper maps entity types to; its
 * GetValue switch builds one HousingInformation subclass for each kind.
 */
namespace EMobility.BusinessObject.HousingInformationExtension
{
    public enum HousingInformationGenericType : byte
    {
        housingInformationEmpty,
        housingInformationString,
        housingInformationBool,
        housingInformationByte,
        housingInformationShort,
        housingInformationInt,
        housingInformationDecimal,
        housingInformationDateTime,
        housingInformationGeolocation
    }
}
