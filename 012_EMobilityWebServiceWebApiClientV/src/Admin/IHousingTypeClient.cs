using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for box types. Type ids are short here, as in the other clients.
    /// CountFromHousing keys its counts by the type enum, not by id. SetMessagePassword sends a
    /// whole HousingType, but its summary says it only sets the password used for messages.
    /// </summary>
    public interface IHousingTypeClient : IBaseClient
    {
        /// <summary>
        /// Liste la liste des types de boîtiers.
        /// </summary>
        /// <returns></returns>
        Task<List<HousingType>> List();
        /// <summary>
        /// Retourner un type de boîtier.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<HousingType> Get(short id);
        /// <summary>
        /// Retourner le nombre de boîtiers par type.
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<HousingTypeEntityEnum, int>> CountFromHousing();
        /// <summary>
        /// Définir le mot de passe utilisé pour les messages.
        /// </summary>
        /// <param name="itemToCreateOrUpdate"></param>
        /// <returns></returns>
        Task SetMessagePassword(HousingType itemToCreateOrUpdate);
    }
}
