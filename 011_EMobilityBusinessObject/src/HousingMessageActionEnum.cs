/*
 * Byte-backed actions a housing message can request, numbered 0 to 4.
 */
namespace EMobility.BusinessObject
{
    public enum HousingMessageActionEnum : byte
    {
        Reboot,
        ImmobilizerEnable,
        ImmobilizerDisable,
        WhatsNew,
        SetBluetoothIdentifier
    }
}
