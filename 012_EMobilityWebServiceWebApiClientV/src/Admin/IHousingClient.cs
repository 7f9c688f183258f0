using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for in-vehicle boxes. A box is addressed either by its integer id or
    /// by the pair of type and number, so both Get overloads stay in step. Paged history calls take
    /// take then skip, in that order, so callers who pass skip first get the wrong page without any
    /// error. CreateOrUpdate returns nothing, so a caller that needs the stored box reads it back
    /// with Get.
    /// </summary>
    public interface IHousingClient : IBaseClient
    {
        /// <summary>
        /// Mettre à jour un boîtier.
        /// </summary>
        /// <param name="itemToCreateOrUpdate"></param>
        /// <returns></returns>
        Task CreateOrUpdate(Housing itemToCreateOrUpdate);
        /// <summary>
        /// Retourne un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <returns></returns>
        Task<Housing> Get(int housingId);
        /// <summary>
        /// Définit le kilométrage d'un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <param name="kilometer"></param>
        /// <returns></returns>
        Task SetKilometer(int housingId, int kilometer);
        /// <summary>
        /// Retourne un boîtier à partir de son type et son numéro.
        /// </summary>
        /// <param name="housingType"></param>
        /// <param name="housingNumber"></param>
        /// <returns></returns>
        Task<Housing> Get(HousingTypeEntityEnum housingType, string housingNumber);
        /// <summary>
        /// Retourner la configuration d'un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <returns></returns>
        Task<HousingConfiguration> GetConfiguration(int housingId);
        /// <summary>
        /// Retourner la liste de tous les boîtiers.
        /// </summary>
        /// <returns></returns>
        Task<List<Housing>> List();
        /// <summary>
        /// Demander la configuration d'un boîtier.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestConfiguration(BookingParameter bookingParameter);
        /// <summary>
        /// Retourner l'historique des configurations d'un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <returns></returns>
        Task<List<HousingInformation>> ListHousingInformation(int housingId, int take, int skip);
    }
}
