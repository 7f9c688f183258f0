/*
 * Wraps the server's brand endpoints: each method awaits one call on the inherited WebApiClient
 * and deserializes the JSON reply with default System.Text.Json options. Action names come from
 * nameof, so renaming a method changes the action string it sends. Both constructors bind the
 * "V1/Wheeler/Brand" route; the second also hands a token and its expiration to the base class.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;
using Wheeler.Entities;

namespace Wheeler.WebApi.Client.V1.Admin;

public class BrandClient: BaseClient, IBrandClient
{
    public BrandClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/Brand", login, password)
    {
    }

    public BrandClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/Brand", login, password, token, tokenExpiration)
    {
    }

    public async Task<Brand?> Get(short id)
    {
        var json = await WebApiClient.Get(nameof(Get), id.ToString());
        return System.Text.Json.JsonSerializer.Deserialize<Brand?>(json);
    }

    public async Task<List<Brand>?> List()
    {
        var json = await WebApiClient.Get(nameof(List));
        return System.Text.Json.JsonSerializer.Deserialize<List<Brand>?>(json);
    }

    public async Task<List<Brand>?> ListWithActive()
    {
        var json = await WebApiClient.Get(nameof(ListWithActive));
        return System.Text.Json.JsonSerializer.Deserialize<List<Brand>?>(json);
    }

    /// <summary>
    /// A literal is needed here because nameof(List) would give "List", the unfiltered action.
    /// type.ToString() sends the enum member name, or digits for an undefined value such as 99.
    /// </summary>
    public async Task<List<Brand>?> List(VehicleModelType type)
    {
        var json = await WebApiClient.Get("ListFromType", type.ToString());
        return System.Text.Json.JsonSerializer.Deserialize<List<Brand>?>(json);
    }

    public async Task<List<Brand>?> ListWithActive(VehicleModelType type)
    {
        var json = await WebApiClient.Get("ListFromTypeWithActive", type.ToString());
        return System.Text.Json.JsonSerializer.Deserialize<List<Brand>?>(json);
    }

    /// <summary>
    /// The value returned by Post is discarded, so callers get back no server copy of the saved
    /// brand.
    /// </summary>
    public async Task CreateOrUpdate(Brand brand)
    {
        await WebApiClient.Post(nameof(CreateOrUpdate), brand);
    }
}
