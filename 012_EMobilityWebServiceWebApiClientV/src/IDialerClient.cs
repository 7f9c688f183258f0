/*
 * Dialer-side contract: it registers a dialer by name and number, fetches a housing to manage
 * paired with its messages, updates a message's confirm date and links a dialer to a housing.
 */
namespace EMobility.WebService.WebApi.Client.V1
{
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using EMobility.Entities;
  using DaldeZo.Library.WebApi.Client;

  public interface IDialerClient : IBaseClient
  {
    Task<Dialer> CreateOrUpdate(string name, string number);
    
    Task UpdateHousingMessageConfirmDate(HousingMessage housingMessage);

    Task<KeyValuePair<Housing, List<HousingMessage>>> GetHousingToManage(short dialerId);

    Task CreateDialerHousing(short dialerId, int housingId, DialerHousingTypeEntityEnum type);
  }
}
