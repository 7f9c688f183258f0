using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMobility.WebService.WebApi.Client.V9
{
    /// <summary>
    /// Partner client contract. Unlike the admin clients, it addresses a box by number and type,
    /// with the number first, not by an integer id. Booking and command calls each need a bearer
    /// token with the scope given in their summary, and separate calls can need different scopes,
    /// for example open and close against start and stop.
    /// </summary>
    public interface IEColibriClient : IBaseClient
    {
        /// <summary>
        /// Récupérer le segment du boîtier, utilisés par le bluetooth.
        /// Date de début du boîtier est la date d'installation.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <param name="bookingCode"></param>
        /// <returns></returns>
        Task<string> GetBluetoothIdentifier(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode);
        /// <summary>
        /// Récupérer le segment du boîtier, utilisés par le bluetooth.
        /// Date de début du boîtier est aujourd'hui.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <returns></returns>
        Task<string> GetBluetoothIdentifier(string housingNumber, HousingTypeEntityEnum housingType);
        /// <summary>
        /// Ajouter ou mettre à jour un boîtier.
        /// </summary>
        /// <param name="housing"></param>
        /// <param name="housingType"></param>
        /// <returns></returns>
        Task<Housing> AddHousing(Housing housing, HousingTypeEntityEnum housingType);
        /// <summary>
        /// Retourner un boîtier.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <returns></returns>
        Task<Housing> GetHousing(string housingNumber, HousingTypeEntityEnum housingType);
        /// <summary>
        /// Retourner la liste des boîtiers pour un utilisateur dont le véhicule est MIL.
        /// </summary>
        /// <param name="pantheonCustomerId"></param>
        /// <returns></returns>
        Task<List<Housing>> ListHousingWithVehicleIsMalfunctionIndicatorLamp(short pantheonCustomerId);
        /// <summary>
        /// Retourner l'historique des informations d'un boîtier.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <param name="type"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <returns></returns>
        Task<List<HousingInformation>> ListHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, int take, int skip);
        /// <summary>
        /// Retourner l'historique des informations d'un boîtier entre deux dates.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <param name="type"></param>
        /// <param name="dateBegin"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        Task<List<HousingInformation>> ListHousingInformationFromDate(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, DateTime dateBegin, DateTime dateEnd);
        /// <summary>
        /// Créer une reservation pour un boîtier. 
        /// Bearer authentication, scope requestcreateorupdatebooking.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task AddBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Mettre à jour une reservation pour un boîtier. 
        /// Bearer authentication, scope requestcreateorupdatebooking.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task UpdateBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Supprimer une reservation pour un boîtier.  
        /// Bearer authentication, scope requestremovebooking.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task DeleteBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Vider les reservations d'un boîtier. 
        /// Bearer authentication, scope requestremovebooking.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task ClearBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Demander la position GPS du véhicule. 
        /// Bearer authentication, scope requestgeolocation.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestGeolocation(BookingParameter bookingParameter);
        /// <summary>
        /// Demander l'activation/désactivation de l'antidémarrage.  
        /// Bearer authentication, scope requestimmobilisersetting.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <param name="isEnabled"></param>
        /// <returns></returns>
        Task RequestImmobilizerEnable(BookingParameter bookingParameter, bool isEnabled);
        /// <summary>
        /// Demander l'ouverture de la réservation.  
        /// Bearer authentication, scope requeststartstop.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestStartBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Demander la fermeture de la réservation.  
        /// Bearer authentication, scope requeststartstop.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestStopBooking(BookingParameter bookingParameter);
        /// <summary>
        /// Demander l'ouverture du véhicule.  
        /// Bearer authentication, scope requestopenclose.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestOpenVehicle(BookingParameter bookingParameter);
        /// <summary>
        /// Demander la fermeture du véhicule.  
        /// Bearer authentication, scope requestopenclose.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestCloseVehicle(BookingParameter bookingParameter);
        /// <summary>
        /// Demander la configuration du boîtier.  
        /// Bearer authentication, scope requestconfiguration.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <returns></returns>
        Task RequestConfiguration(BookingParameter bookingParameter);
        /// <summary>
        /// Définir si le boîtier est installé ou non.  
        /// Bearer authentication, scope updatehousingisinstalled.
        /// </summary>
        /// <param name="housingNumber"></param>
        /// <param name="housingType"></param>
        /// <param name="isInstalled"></param>
        /// <returns></returns>
        Task SetHousingIsInstalled(string housingNumber, HousingTypeEntityEnum housingType, bool isInstalled);
        /// <summary>
        /// Exécuter une action supplémentaire.
        /// Bearer authentication, scope requestadditionalaction.
        /// </summary>
        /// <param name="bookingParameter"></param>
        /// <param name="housingMessageAction"></param>
        /// <returns></returns>
        Task AdditionalAction(BookingParameter bookingParameter, HousingMessageActionEnum housingMessageAction);
    }
}
