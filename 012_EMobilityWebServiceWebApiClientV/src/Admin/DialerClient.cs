namespace EMobility.WebService.WebApi.Client.V1.Admin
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

  public class DialerClient : BaseClient, IDialerClient
  {
    #region Constructors

    public DialerClient(string baseUri, string login, string password) : base(baseUri, "V1/e-Mobility/AdminDialer", login, password)
    {
    }

    public DialerClient(string baseUri, string login, string password, string? token, DateTime tokenExpiration) : base(baseUri, "V1/e-Mobility/AdminDialer", login, password, token, tokenExpiration)
    {
    }

    #endregion Constructors

    #region IDialerClient Interface

    public async Task<Dialer?> Get(short dialerId)
    {
      return JsonSerializer.Deserialize<Dialer>(await WebApiClient.Get("Get", dialerId.ToString()));
    }

    public async Task<List<Dialer>?> List()
    {
      return JsonSerializer.Deserialize<List<Dialer>>(await WebApiClient.Get("List"));
    }

    public async Task<List<DialerHousing>?> ListDialerHousingFromDialerId(short dialerId, int take, int skip)
    {
      return JsonSerializer.Deserialize<List<DialerHousing>>(await WebApiClient.Get("ListDialerHousingFromDialerId", dialerId.ToString(), take.ToString(), skip.ToString()));
    }

    public async Task<List<DialerHousing>?> ListDialerHousingFromHousingId(int housingId, int take, int skip)
    {
      return JsonSerializer.Deserialize<List<DialerHousing>>(await WebApiClient.Get("ListDialerHousingFromHousingId", housingId.ToString(), take.ToString(), skip.ToString()));
    }

    public async Task CreateOrUpdate(Dialer itemToCreateOrUpdate)
    {
      await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate);
    }

    #endregion IDialerClient Interface
  }
}
