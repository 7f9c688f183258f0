/*
 * Contract for housing management: reading and adding housings, reading housing information by
 * page or by date window, fetching the latest geolocations, and booking-driven requests that each
 * take a BookingParameter. Lookups by housing number come with a HousingTypeEntityEnum, while
 * GetHousing and ListHousingFromIdList take numeric ids.
 */
namespace EMobility.WebService.WebApi.Client.V1
{
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  public interface IHousingManagementClient : IBaseClient
  {
    /// <summary>
    /// Needs the booking code along with the housing number and type, and returns the identifier as
    /// a plain string.
    /// </summary>
    Task<string> GetBluetoothIdentifier(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode);

    Task<Housing> AddHousing(Housing housing, HousingTypeEntityEnum housingType);

    Task<Housing> GetHousing(int id);

		Task<List<Housing>> ListHousingFromIdList(List<int> listHousingId);

		/// <summary>
		/// Paged variant where take and skip select the page, whereas
		/// ListHousingInformationFromDate selects by dateBegin and dateEnd instead.
		/// </summary>
		Task<List<HousingInformation>> ListHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, int take, int skip);

		Task<List<HousingInformation>> ListHousingInformationFromDate(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, DateTime dateBegin, DateTime dateEnd);
		
		/// <summary>
		/// The input pairs each int key with an optional DateTime (null allowed), and the reply
		/// pairs int keys with one HousingInformation each.
		/// </summary>
		Task<Dictionary<int,EMobility.BusinessObject.HousingInformation>> ListLastGeolocations(Dictionary<int, DateTime?> housingNumberDates);

    Task AddBooking(BookingParameter bookingParameter);

    Task UpdateBooking(BookingParameter bookingParameter);

    Task DeleteBooking(BookingParameter bookingParameter);

    Task ClearBooking(BookingParameter bookingParameter);

    Task RequestGeolocation(BookingParameter bookingParameter);

    Task RequestImmobilizerEnable(BookingParameter bookingParameter, bool isEnabled);

    Task RequestStartBooking(BookingParameter bookingParameter);

    Task RequestStopBooking(BookingParameter bookingParameter);

    Task RequestOpenVehicle(BookingParameter bookingParameter);

    Task RequestCloseVehicle(BookingParameter bookingParameter);

    Task RequestConfiguration(BookingParameter bookingParameter);

    Task SetHousingIsInstalled(string housingNumber, HousingTypeEntityEnum housingType, bool isInstalled);

    Task AdditionalAction(BookingParameter bookingParameter, HousingMessageActionEnum housingMessageAction);
  }
}
