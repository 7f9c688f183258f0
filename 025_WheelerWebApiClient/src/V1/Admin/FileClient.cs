/*
 * Reads, lists and saves File business objects over the "V1/Wheeler/File" route. Each method makes
 * one WebApiClient call, and System.Text.Json deserializes the reply into the declared return
 * type.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;
using File = Wheeler.BusinessObject.File;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class FileClient: BaseClient, IFileClient
    {
        public FileClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/File", login, password)
        {
        }

        public FileClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/File", login, password, token, tokenExpiration)
        {
        }

        public async Task<File?> Get(int id)
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<File?>(json);
        }

        /// <summary>
        /// Takes the same id and returns the same type as Get; only the action name differs, so
        /// which fields come back filled is decided by the server's action.
        /// </summary>
        public async Task<File?> GetWithoutContent(int id)
        {
            var json = await WebApiClient.Get(nameof(GetWithoutContent), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<File?>(json);
        }

        public async Task<List<File>?> List()
        {
            var json = await WebApiClient.Get(nameof(List));
            return System.Text.Json.JsonSerializer.Deserialize<List<File>?>(json);
        }

        /// <summary>
        /// The item goes out as the request body and no reply is read.
        /// </summary>
        public async Task CreateOrUpdate(File itemToCreateOrUpdate)
        {
            await WebApiClient.Post(nameof(CreateOrUpdate), itemToCreateOrUpdate);
        }
    }
}
