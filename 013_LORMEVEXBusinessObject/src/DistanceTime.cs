/*
 * Plain pair of integer Distance and Time values, with no units, validation or change notification
 * defined here.
 */
namespace LORMEVEX.BusinessObject
{
    public class DistanceTime
    {
        #region Constructors
        public DistanceTime()
        {

        }
        #endregion

        #region Propriétés

        public int Distance
        {
            get;
            set;
        }

        public int Time
        {
            get;
            set;
        }

        #endregion
    }
}
