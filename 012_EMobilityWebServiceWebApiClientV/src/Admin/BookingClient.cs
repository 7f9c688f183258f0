namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.Json;
  using System.Threading.Tasks;
#if !NETSTANDARD2_0
  using System.Net.Http.Json;
#endif

  public class BookingClient : BaseClient, IBookingClient
  {
    #region Constructors

    public BookingClient(string baseUri, string login, string password) : base(baseUri, "V1/e-Mobility/Booking", login, password)
    {
    }

    public BookingClient(string baseUri, string login, string password, string? token, DateTime tokenExpiration) : base(baseUri, "V1/e-Mobility/Booking", login, password, token, tokenExpiration)
    {
    }

    #endregion Constructors

    #region IBookingClient Interface

    public async Task<Dictionary<BookingEntityStatusEnum, int>> CountBookingByStatusBetweenDate(DateTime from, DateTime to)
    {
      return JsonSerializer.Deserialize<Dictionary<string, int>>(await WebApiClient.Get("CountBookingByStatusBetweenDate", from.ToString(DateFormat), to.ToString(DateFormat)))
        .ToDictionary(obj => (BookingEntityStatusEnum)Enum.Parse(typeof(BookingEntityStatusEnum), obj.Key), obj => obj.Value);
    }

    public async Task<List<Booking>?> ListBetweenStartDate(DateTime from, DateTime to)
    {
      return JsonSerializer.Deserialize<List<Booking>>(await WebApiClient.Get("ListBetweenStartDate", from.ToString(DateFormat), to.ToString(DateFormat)));
    }

    public async Task<List<Booking>?> ListFromHousingId(int housingId)
    {
      return JsonSerializer.Deserialize<List<Booking>>(await WebApiClient.Get("ListFromHousingId", housingId.ToString()));
    }

    public async Task<Booking?> Get(int id)
    {
      return JsonSerializer.Deserialize<Booking>(await WebApiClient.Get("Get", id.ToString()));
    }

    public async Task<List<KeyValuePair<decimal, decimal>>?> ListGeolocationFromBookingId(int bookingId)
    {
      return JsonSerializer.Deserialize<List<KeyValuePair<decimal, decimal>>>(await WebApiClient.Get("ListGeolocationFromBookingId", bookingId.ToString()));
    }

    public async Task UpdateStatus(Booking booking)
    {
      await WebApiClient.Put("UpdateStatus", booking);
    }
    #endregion IBookingClient Interface
  }
}
