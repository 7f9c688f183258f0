/*
 * Contract for a client that drives housings through bookings, where most members take a
 * BookingParameter and return a bare Task. These cover adding, updating, deleting and clearing
 * bookings, plus device requests such as geolocation, immobilizer, start/stop, open/close,
 * configuration, kilometer and housing information. The other members address housings by housing
 * number together with HousingTypeEntityEnum.
 */
namespace EMobility.WebService.WebApi.Client.V1
{
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  public interface IEBISClient : IBaseClient
  {
    Task AddBooking(BookingParameter bookingParameter);

    Task UpdateBooking(BookingParameter bookingParameter);

    Task DeleteBooking(BookingParameter bookingParameter);

    Task ClearBooking(BookingParameter bookingParameter);

    Task RequestGeolocation(BookingParameter bookingParameter);

    /// <summary>
    /// isEnabled is passed next to the booking parameter rather than inside it.
    /// </summary>
    Task RequestImmobilizerEnable(BookingParameter bookingParameter, bool isEnabled);

    Task RequestStartBooking(BookingParameter bookingParameter);

    Task RequestStopBooking(BookingParameter bookingParameter);

    Task RequestOpenVehicle(BookingParameter bookingParameter);

    Task RequestCloseVehicle(BookingParameter bookingParameter);

    Task RequestConfiguration(BookingParameter bookingParameter);

    Task SetKilometer(BookingParameter bookingParameter);

    Task RequestHousingInformation(BookingParameter bookingParameter);

    Task AdditionalAction(BookingParameter bookingParameter, HousingMessageActionEnum housingMessageAction);

    Task SetHousingIsInstalled(string housingNumber, HousingTypeEntityEnum housingType, bool isInstalled);

    /// <summary>
    /// Finds a booking by housing number, housing type and booking code together.
    /// </summary>
    Task<Booking> GetBooking(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode);

    Task<Housing> AddHousing(Housing housing, HousingTypeEntityEnum housingType);

    Task<Housing> GetHousing(string housingNumber, HousingTypeEntityEnum housingType);

    Task<HousingInformation> GetHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType housingInformationEntityType);

    /// <summary>
    /// Takes a list of information types and a date window, whereas GetHousingInformation takes a
    /// single type.
    /// </summary>
    Task<List<HousingInformation>> ListHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, List<HousingInformationEntityType> listType, DateTime dateBegin, DateTime dateEnd);
  }
}
