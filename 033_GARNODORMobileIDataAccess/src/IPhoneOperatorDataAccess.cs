using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for phone operator data access
    /// </summary>
    public interface IPhoneOperatorDataAccess
    {
        /// <summary>
        /// List all the phone operator
        /// </summary>
        /// <returns>The list of phone operator</returns>
        Task<List<PhoneOperator>> List();
    }
}
