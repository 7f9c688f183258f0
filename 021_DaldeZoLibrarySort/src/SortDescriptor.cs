/*
 * Holds one sort key for OrderByMany: a member path, which may be dotted, and whether it sorts
 * ascending or descending.
 */
namespace DaldeZo.Library.Sort
{
    public class SortDescriptor
    {
        public SortDescriptor()
        {
        }

        public SortDescriptor(string memberName, SortDescriptorDirection sortDescriptorDirection)
        {
            MemberName = memberName;
            SortDescriptorDirection = sortDescriptorDirection;
        }

        public string MemberName { get; set; }

        public SortDescriptorDirection SortDescriptorDirection { get; set; }
    }


    /// <summary>
    /// Backed by a byte; Ascending is 0, so a SortDescriptor made with the parameterless
    /// constructor sorts ascending.
    /// </summary>
    public enum SortDescriptorDirection : byte
    {
        Ascending,
        Descending
    }
}
