/*
 * Contract for admin booking access: it counts and lists bookings by date range, lists a housing's
 * bookings, reads one booking and its geolocation pairs, and updates a booking's status.
 */
namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  public interface IBookingClient : IBaseClient
  {
    Task<Dictionary<BookingEntityStatusEnum, int>> CountBookingByStatusBetweenDate(DateTime from, DateTime to);

    Task<List<Booking>> ListBetweenStartDate(DateTime from, DateTime to);

    Task<List<Booking>> ListFromHousingId(int housingId);

    Task<Booking> Get(int id);

    Task<List<KeyValuePair<decimal, decimal>>> ListGeolocationFromBookingId(int bookingId);

    Task UpdateStatus(Booking booking);
  }
}
