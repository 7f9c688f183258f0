using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for firmware versions. Only GetFile returns the file content as bytes.
    /// Every other call carries WithoutFile or returns metadata only, so lists stay light and the
    /// file is fetched by id only when needed. Version ids are int and type ids are short.
    /// ListFromHousingTypeIdWithoutFileAndExpirated takes no withExpirated flag, unlike
    /// ListWithoutFile.
    /// </summary>
    public interface IHousingVersionClient : IBaseClient
    {
        /// <summary>
        /// Retourner le fichier d'une version de boîtiers.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<byte[]> GetFile(int id);
        /// <summary>
        /// Retourner la dernière version de boîtiers associée à un type de boîtier.
        /// </summary>
        /// <param name="housingTypeId"></param>
        /// <returns></returns>
        Task<HousingVersion> GetLastVersion(short housingTypeId);
        /// <summary>
        /// Retourner une version de boîtiers.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<HousingVersion> GetWithoutFile(int id);
        /// <summary>
        /// Retourner la liste des versions de boîtiers.
        /// </summary>
        /// <param name="withExpirated"></param>
        /// <returns></returns>
        Task<List<HousingVersion>> ListWithoutFile(bool withExpirated);
        /// <summary>
        /// Retourner la liste des versions de boîtiers associées à un type de boîtier.
        /// </summary>
        /// <param name="housingTypeId"></param>
        /// <returns></returns>
        Task<List<HousingVersion>> ListFromHousingTypeIdWithoutFileAndExpirated(short housingTypeId);
        /// <summary>
        /// Retourner la liste des versions de boîtiers disponibles pour une structure de boîtier.
        /// </summary>
        /// <param name="housingTypeId"></param>
        /// <returns></returns>
        Task<List<HousingVersion>> ListAvailableVersionForStructure(short housingTypeId);
        /// <summary>
        /// Mettre à jour une version de boîtiers.
        /// </summary>
        /// <param name="itemToCreateOrUpdate"></param>
        /// <returns></returns>
        Task CreateOrUpdate(HousingVersion itemToCreateOrUpdate);
    }
}
