using GARNODOR.BusinessObject;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for person data access
    /// </summary>
    public interface IPersonDataAccess
    {
        /// <summary>
        /// Gets the person.
        /// </summary>
        /// <param name="id">person identifier</param>
        /// <returns>the person</returns>
        Task<Person> Get(int id);
    }
}
