/*
 * Byte-backed enumeration of distance units: kilometers, foot, yard, mile.
 */
namespace LORMEVEX.BusinessObject;

public enum DistanceUnit : byte
{
    Kilometers,
    Foot,
    Yard,
    Mile
}
