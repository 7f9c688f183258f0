/*
 * Byte-valued car options numbered from 1 with 4 unassigned; no member is 0, so a default value
 * names no option.
 */
namespace Wheeler.Entities
{
    public enum VehicleOptionType : byte
    {
        CarBluetooth = 1,

        CarGlobalPositioningSystem = 2,

        CarAirConditioner = 3,

        CarSnowTyre = 5,

        CarDisabledAccess = 6,

        CarFlocking = 7,

        CarSpeedRegulator = 8,

        CarBabySeat = 9,

        CarBabySeatTwice = 10,

        CarBoosterSeat = 11,

        CarBoosterSeatTwice = 12,

        CarPhoneSupport = 13
    }
}
