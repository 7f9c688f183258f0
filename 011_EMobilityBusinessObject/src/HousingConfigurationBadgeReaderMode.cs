/*
 * Byte-backed choice of badge reader kind, its members numbered 0 to 3.
 */
namespace EMobility.BusinessObject
{
    public enum HousingConfigurationBadgeReaderMode : byte
    {
        SpringCardRFID = 0,
        SpringCardNFC,
        DaldeZo,
        SpringCardCytera,
    }
}
