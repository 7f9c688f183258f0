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

  public class DialerClient : BaseClient, IDialerClient
  {
    #region Constructors

    public DialerClient(string baseUri, string login, string password) : base(baseUri, "V1/Dialer", login, password)
    {
    }

    public DialerClient(string baseUri, string login, string password, string? token, DateTime tokenExpiration) : base(baseUri, "V1/Dialer", login, password, token, tokenExpiration)
    {
    }

    #endregion Constructors

    #region IDialerClient Interface

    public async Task<Dialer> CreateOrUpdate(string name, string number)
    {
      return JsonSerializer.Deserialize<Dialer>(await WebApiClient.Post("CreateOrUpdate", null, name, number));
    }

    public async Task UpdateHousingMessageConfirmDate(HousingMessage housingMessage)
    {
      await WebApiClient.Put("UpdateHousingMessageConfirmDate", null, housingMessage.Id.ToString());
    }

    public async Task<KeyValuePair<Housing?, List<HousingMessage>>> GetHousingToManage(short dialerId)
    {
      return JsonSerializer.Deserialize<KeyValuePair<Housing?, List<HousingMessage>>>(await WebApiClient.Get("GetHousingToManage", dialerId.ToString()));
    }

    public async Task CreateDialerHousing(short dialerId, int housingId, DialerHousingTypeEntityEnum type)
    {
      await WebApiClient.Post("CreateDialerHousing", null, dialerId.ToString(), housingId.ToString(), type.ToString());
    }

    #endregion IDialerClient Interface
  }
}
