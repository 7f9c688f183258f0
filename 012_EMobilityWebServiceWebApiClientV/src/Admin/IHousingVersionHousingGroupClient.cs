using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for the links between a version and groups. DeleteAndCreate replaces
    /// the whole set of groups for the version and does not add to it, so the list must hold every
    /// group to keep. Group ids are short, the same as in SetDefault.
    /// </summary>
    public interface IHousingVersionHousingGroupClient : IBaseClient
    {
        /// <summary>
        /// Retourner la liste des groupes associés à une version de boîtiers.
        /// </summary>
        /// <param name="housingVersionId"></param>
        /// <returns></returns>
        Task<List<HousingVersionHousingGroup>> ListFromHousingVersionId(int housingVersionId);
        /// <summary>
        /// Associer des groupes à une version de boîtiers.
        /// </summary>
        /// <param name="housingVersionId"></param>
        /// <param name="listHousingVersionGroup"></param>
        /// <returns></returns>
        Task DeleteAndCreate(int housingVersionId, List<short> listHousingVersionGroup);
    }
}
