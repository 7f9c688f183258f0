namespace EMobility.WebService.WebApi.Client.V1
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

  public class GARNODORClient : BaseClient, IEBISClient
  {
    #region Constructors

    public GARNODORClient(string baseUri, string login, string password) : base(baseUri, "V1/e-BIS", login, password)
    {

    }

    public GARNODORClient(string baseUri, string login, string password, string? token, DateTime tokenExpiration) : base(baseUri, "V1/e-BIS", login, password, token, tokenExpiration)
    {
    }

    #endregion Constructors

    #region IEBISClient Interface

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

    public async Task SetKilometer(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("SetKilometer", bookingParameter);
    }

    public async Task RequestHousingInformation(BookingParameter bookingParameter)
    {
      await WebApiClient.Post("RequestHousingInformation", bookingParameter);
    }

    public async Task AdditionalAction(BookingParameter bookingParameter, HousingMessageActionEnum housingMessageAction)
    {
      await WebApiClient.Post("AdditionalAction", bookingParameter, housingMessageAction.ToString());
    }

    public async Task SetHousingIsInstalled(string housingNumber, HousingTypeEntityEnum housingType, bool isInstalled)
    {
      await WebApiClient.Post("SetHousingIsInstalled", null, housingNumber, housingType.ToString(), isInstalled.ToString());
    }

    public async Task<Booking?> GetBooking(string housingNumber, HousingTypeEntityEnum housingType, string bookingCode)
    {
      return JsonSerializer.Deserialize<Booking>(await WebApiClient.Get("GetBooking", housingNumber, housingType.ToString(), bookingCode));
    }

    public async Task<Housing?> AddHousing(Housing housing, HousingTypeEntityEnum housingType)
    {
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Post("AddHousing", housing, housingType.ToString()));
    }

    public async Task<Housing?> GetHousing(string housingNumber, HousingTypeEntityEnum housingType)
    {
      return JsonSerializer.Deserialize<Housing>(await WebApiClient.Get("GetHousing", housingNumber, housingType.ToString()));
    }

    public async Task<HousingInformation?> GetHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, HousingInformationEntityType housingInformationEntityType)
    {
      //For a JsonObject or an empty string when there is nothing in the Body
      string jsonString = await WebApiClient.Get("GetHousingInformation", housingNumber, housingType.ToString(), housingInformationEntityType.ToString());
      return !String.IsNullOrEmpty(jsonString) ? JsonSerializer.Deserialize<HousingInformation>(jsonString) : null;
    }

    public async Task<List<HousingInformation>?> ListHousingInformation(string housingNumber, HousingTypeEntityEnum housingType, List<HousingInformationEntityType> listType, DateTime dateBegin, DateTime dateEnd)
    {
      return JsonSerializer.Deserialize<List<HousingInformation>>(await WebApiClient.Post("ListHousingInformation", listType, housingNumber, housingType.ToString(), dateBegin.ToString(DateFormat), dateEnd.ToString(DateFormat)));
    }

    #endregion IEBISClient Interface
  }
}
