using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for box groups. Group ids are int in Get but short in SetDefault, and
    /// type ids are short, so a value above 32767 can't reach SetDefault. SetDefault takes only an
    /// id and no flag, so the default is set by naming a single group.
    /// </summary>
    public interface IHousingGroupClient : IBaseClient
    {
        /// <summary>
        /// Retourner un groupe de boîtiers.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<HousingGroup> Get(int id);
        /// <summary>
        /// Retourner la liste de tous les groupes de boîtiers.
        /// </summary>
        /// <returns></returns>
        Task<List<HousingGroup>> List();
        /// <summary>
        /// Retourner la liste des groupes de boîtiers associés à un type de boîtier.
        /// </summary>
        /// <param name="housingTypeId"></param>
        /// <returns></returns>
        Task<List<HousingGroup>> ListFromHousingType(short housingTypeId);
        /// <summary>
        /// Mettre à jour un groupe de boîtiers.
        /// </summary>
        /// <param name="itemToCreateOrUpdate"></param>
        /// <returns></returns>
        Task CreateOrUpdate(HousingGroup itemToCreateOrUpdate);
        /// <summary>
        /// Définir le groupe de boîtiers par défaut.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task SetDefault(short id);
    }
}
