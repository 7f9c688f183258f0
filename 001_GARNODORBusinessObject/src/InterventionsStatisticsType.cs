/*
 * An enum with no named members; values come only from casts.
 */
namespace GARNODOR.BusinessObject
{
    public enum InterventionsStatisticsType
    {
    }
}
