/*
 * Byte-backed user workflow choice whose values skip 3, so casting 3 to this enum gives a value
 * with no named member.
 */
namespace EMobility.BusinessObject
{
    public enum HousingConfigurationUserWorkFlowMode : byte
    {
        Classic = 0,
        Classic_Technician = 1,
        Specific_WELRANIX = 2,
        Specific_RenteVex = 4,
        Specific_TorlaTix = 5
    }
}
