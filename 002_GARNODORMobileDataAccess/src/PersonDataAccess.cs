using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Reads one person record through the person client.
    /// </summary>
    public class PersonDataAccess : BaseDataAccess, IPersonDataAccess
    {
        /// <summary>
        /// The field is not readonly, but only the constructor assigns it.
        /// </summary>
        private PersonClient personClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonDataAccess"/> class.
        /// </summary>
        /// <param name="personClient">client</param>
        public PersonDataAccess(PersonClient personClient) : base()
        {
            // A null client is kept as given and only fails on the first call.
            this.personClient = personClient;
        }

        /// <summary>
        /// Gets information for person
        /// </summary>
        /// <param name="id">person id</param>
        /// <returns>information</returns>
        public async Task<Person> Get(int id)
        {
            // The result is returned as the client gives it; this layer does not check for null.
            return await personClient.Get(id);
        }
    }
}
