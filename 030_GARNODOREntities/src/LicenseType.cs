/*
 * A byte-backed enum with no named members, so values exist only as casts.
 */
namespace GARNODOR.Entities
{
    public enum LicenseType : byte
    {
    }
}
