namespace EMobility.WebService.WebApi.Client.V1.Admin
{
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using EMobility.BusinessObject;
  using DaldeZo.Library.WebApi.Client;

  /// <summary>
  /// Admin contract for reading and saving dialers.
  /// </summary>
  public interface IDialerClient : IBaseClient
  {
    Task<Dialer> Get(short dialerId);
    
    Task<List<Dialer>> List();

    /// <summary>
    /// List dialer housings from dialer id
    /// </summary>
    /// <returns>Dialer housing list</returns>
    Task<List<DialerHousing>> ListDialerHousingFromDialerId(short dialerId, int take, int skip);

    /// <summary>
    /// Paged by take and skip like the lookup by dialer id.
    /// </summary>
    Task<List<DialerHousing>> ListDialerHousingFromHousingId(int housingId, int take, int skip);


    /// <summary>
    /// Save item
    /// </summary>
    Task CreateOrUpdate(Dialer itemToCreateOrUpdate);
  }
}
