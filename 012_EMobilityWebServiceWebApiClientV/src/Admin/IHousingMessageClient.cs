using EMobility.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for the message log of a box. History pages are requested by box id
    /// with take then skip. AdditionalAction and Delete work on a single message id, and
    /// AdditionalAction is meant for a message that has already received a response.
    /// </summary>
    public interface IHousingMessageClient : IBaseClient
    {
        /// <summary>
        /// Retourner l'historique des échanges avec un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <returns></returns>
        Task<List<HousingMessage>> ListFromHousingId(int housingId, int take, int skip);
        /// <summary>
        /// Exécuter une action supplémentaire sur un message censé avoir déjà recu une réponse.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="housingAction"></param>
        /// <returns></returns>
        Task AdditionalAction(int id, HousingMessageActionEnum housingAction);
        /// <summary>
        /// Supprimer un message.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task Delete(int id);
    }
}
