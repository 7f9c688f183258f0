/*
 * Byte-backed end button behaviour, with None as 0 and the other members as 1 to 3.
 */
namespace EMobility.BusinessObject
{
    public enum HousingConfigurationEndButtonMode : byte
    {
        None = 0,
        EndBookingButton,
        StopKey,
        HandFree
    }
}
