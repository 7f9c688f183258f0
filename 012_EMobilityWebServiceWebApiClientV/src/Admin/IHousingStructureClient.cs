using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for box structures. The withExpirated flag on both lists decides
    /// whether expired structures come back too. Get returns the structure alone, and
    /// GetWithHousingStructureMessage also loads the messages of every version. Unlike the other
    /// CreateOrUpdate calls, this one returns the stored structure, so a caller can read back the
    /// result. UpdateStatus changes only the status, by id.
    /// </summary>
    public interface IHousingStructureClient : IBaseClient
    {
        /// <summary>
        /// Retourner la liste des structures de boîtiers.
        /// </summary>
        /// <param name="withExpirated"></param>
        /// <returns></returns>
        Task<List<HousingStructure>> List(bool withExpirated);
        /// <summary>
        /// Retourner la liste des structures de boîtiers associées à un type de boîtier.
        /// </summary>
        /// <param name="housingTypeId"></param>
        /// <param name="withExpirated"></param>
        /// <returns></returns>
        Task<List<HousingStructure>> ListFromHousingType(short housingTypeId, bool withExpirated);
        /// <summary>
        /// Retourner une structures de boîtiers.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<HousingStructure> Get(int id);
        /// <summary>
        /// Retourner une structure de boîtiers avec l'ensemble des messages des versions.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<HousingStructure> GetWithHousingStructureMessage(int id);
        /// <summary>
        /// Mettre à jour une structure de boîtiers.
        /// </summary>
        /// <param name="itemToCreateOrUpdate"></param>
        /// <returns></returns>
        Task<HousingStructure> CreateOrUpdate(HousingStructure itemToCreateOrUpdate);
        /// <summary>
        /// Mettre à jour le statut d'une structure de boîtiers.
        /// </summary>
        /// <param name="housingStructureId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        Task UpdateStatus(int housingStructureId, HousingStructureEntityStatus status);
    }
}
