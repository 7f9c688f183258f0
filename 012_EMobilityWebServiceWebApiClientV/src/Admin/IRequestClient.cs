using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Admin client contract for queued requests. Date-range calls take from then to. The counts
    /// are keyed by request status. RetryRequest has two overloads: one replays the request as it
    /// is, and the other also supplies a new token and its expiry for the replay.
    /// </summary>
    public interface IRequestClient : IBaseClient
    {
        /// <summary>
        /// Retourner une demande.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Request> Get(int id);
        /// <summary>
        /// Retourner les demandes entre deux dates.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        Task<List<Request>> ListBetweenDate(DateTime from, DateTime to);
        /// <summary>
        /// Retourner les demandes à rejouer.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        Task<List<Request>> ListRequestToRetry(DateTime from, DateTime to);
        /// <summary>
        /// Retourner l'historique des demandes d'un boîtier.
        /// </summary>
        /// <param name="housingId"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <returns></returns>
        Task<List<Request>> ListFromHousingId(int housingId, int take, int skip);
        /// <summary>
        /// Récupérer le nombre de demandes par statut.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        Task<Dictionary<RequestEntityStatusEnum, int>> CountRequestByStatusBetweenDate(DateTime from, DateTime to);
        /// <summary>
        /// Mettre à jour une demande.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task Update(Request request);
        /// <summary>
        /// Rejouer une demande.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task RetryRequest(Request request);
        /// <summary>
        /// Rejouer une demande en changeant le jeton.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <param name="tokenExpiration"></param>
        /// <returns></returns>
        Task RetryRequest(Request request, string token, DateTime tokenExpiration);
    }
}
