/*
 * Byte-backed card confirmation setting, where None is 0 and ConfirmCardSimple is 1.
 */
namespace EMobility.BusinessObject
{
    public enum HousingConfigurationConfirmCardMode : byte
    {
        None,
        ConfirmCardSimple
    }
}
