using System.Collections.Generic;
using System.Threading.Tasks;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using GARNODOR.BusinessObject;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Material data access
    /// </summary>
    public class MaterialDataAccess : IMaterialDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private readonly MaterialClient materialClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialDataAccess"/> class.
        /// </summary>
        public MaterialDataAccess(MaterialClient materialClient)
        {
            // This class does not derive from the base data access class, unlike most of the
            // others here.
            this.materialClient = materialClient;
        }

        /// <summary>
        /// Get the list of material of the housing
        /// </summary>
        /// <param name="housing">identifier housing</param>
        /// <returns>list of material</returns>
        public async Task<List<Material>> ListFromHousing(string housing)
        {
            // The housing identifier is a string and is passed through with no check.
            return await materialClient.ListFromHousing(housing);
        }
    }
}
