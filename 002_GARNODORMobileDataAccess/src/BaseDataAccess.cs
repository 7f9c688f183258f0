using GARNODOR.Mobile.IDataAccess;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Class base data access for all data access
    /// </summary>
    public class BaseDataAccess : IBaseDataAccess
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseDataAccess"/> class.
        /// </summary>
        public BaseDataAccess()
        {

        }
    }
}
