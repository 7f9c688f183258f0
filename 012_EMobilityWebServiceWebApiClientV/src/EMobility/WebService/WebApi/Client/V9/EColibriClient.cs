namespace EMobility.WebService.WebApi.Client.V9
{
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;
  using System;
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Threading.Tasks;
#if !NETSTANDARD2_0
  using System.Net.Http.Json;
#endif

  public class EColibriClient : BaseClient, IEColibriClient
  {
    #region Constructors

    public EColibriClient(string baseUri, string login, string password) : base(baseUri, "V9/e-Colibri", login, password)
    {
    }

    public EColibriClient(string baseUri, string login, string password, string? token, DateTime tokenExpiration) : base(baseUri, "V9/e-Colibri", login, password, token, tokenExpiration)
    {
    }

    #endregion Constructors

    #region IEColibriClient Interface

    public async Task<string?> GetBluetoothIdentifier(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode)
    {
      return JsonSerializer.Deserialize<String>(await WebApiClient.Get("GetBluetoothIdentifier", housingNumber, housingType.ToString(), bookingCode));
    }

    public async Task<string?> GetBluetoothIdentifier(string housingNumber, HousingTypeEntityEnum housingType)
    {
      return JsonSerializer.Deserialize<string>(await WebApiClient.Get("GetBluetoothIdentifier", housingNumber, housingType.ToString()));
    }

    public async Task<Housing?> AddHousing(Housing housing, HousingTypeEntityEnum housingType)
    {
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Post("AddHousing", housing, housingType.ToString()));
    }

    public async Task<Housing?> GetHousing(string housingNumber, HousingTypeEntityEnum housingType)
    {
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Get("GetHousing", housingNumber, housingType.ToString()));
    }

    /// <summary>
    /// Get the list of all housings that have their vehicle malfunction indicator lamp turned on
    /// </summary>
    public async Task<List<Housing>?> ListHousingWithVehicleIsMalfunctionIndicatorLamp(short pantheonCustomerId)
    {
      return JsonSerializer.Deserialize<List<Housing>>(await WebApiClient.Get("ListHousingWithVehicleIsMalfunctionIndicatorLamp", pantheonCustomerId.ToString()));
    }

    /// <summary>
    /// Get the last housing information
    /// </summary>
    public async Task<List<HousingInformation>?> ListHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, int take, int skip)
    {
      return JsonSerializer.Deserialize<List<HousingInformation>>(await WebApiClient.Get("ListHousingInformation", housingNumber, housingType.ToString(), type.ToString(), take.ToString(), skip.ToString()));
    }

    public async Task<List<HousingInformation>?> ListHousingInformationFromDate(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType type, DateTime dateBegin, DateTime dateEnd)
    {
      return JsonSerializer.Deserialize<List<HousingInformation>>(await WebApiClient.Get("ListHousingInformationFromDate", housingNumber, housingType.ToString(), type.ToString(), dateBegin.ToString(DateFormat), dateEnd.ToString(DateFormat)));
    }

    public async Task AddBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("AddBooking", bookingParameter);
    }

    public async Task UpdateBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Put("UpdateBooking", bookingParameter);
    }

    public async Task DeleteBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("DeleteBooking", bookingParameter);
    }

    public async Task ClearBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("ClearBooking", bookingParameter);
    }

    public async Task RequestGeolocation(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestGeolocation", bookingParameter);
    }

    public async Task RequestImmobilizerEnable(BookingParameter bookingParameter, bool isEnabled)
    {
      await WebApiClient.Post("RequestImmobilizerEnable", bookingParameter, isEnabled.ToString());
    }

    public async Task RequestStartBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestStartBooking", bookingParameter);
    }

    public async Task RequestStopBooking(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestStopBooking", bookingParameter);
    }

    public async Task RequestOpenVehicle(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestOpenVehicle", bookingParameter);
    }

    public async Task RequestCloseVehicle(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestCloseVehicle", bookingParameter);
    }

    public async Task RequestConfiguration(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestConfiguration", bookingParameter);
    }

    public async Task SetHousingIsInstalled(string housingNumber, HousingTypeEntityEnum housingType, bool isInstalled)
    {
      await WebApiClient.Post("SetHousingIsInstalled", null, housingNumber, housingType.ToString(), isInstalled.ToString());
    }

    /// <summary>
    /// Send an additional action
    /// </summary>
    public async Task AdditionalAction(BookingParameter bookingParameter, HousingMessageActionEnum housingMessageAction)
    {
      await WebApiClient.Post("AdditionalAction", bookingParameter, housingMessageAction.ToString());
    }

    #endregion IEColibriClient Interface
  }
}
