using GARNODOR.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for material data access
    /// </summary>
    public interface IMaterialDataAccess
    {
        /// <summary>
        /// Lists the materials of a housing.
        /// </summary>
        /// <param name="housing">housing number</param>
        /// <returns>The list of material</returns>
        Task<List<Material>> ListFromHousing(string housing);
    }
}
