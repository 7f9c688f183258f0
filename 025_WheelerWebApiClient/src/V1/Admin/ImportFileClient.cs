/*
 * Read-only access to import files over the "V1/Wheeler/ImportFile" route. Get fetches one by int
 * id and List fetches all, each as one GET. Each JSON reply is deserialized with default
 * System.Text.Json options, so a JSON null comes back as null.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class ImportFileClient: BaseClient, IImportFileClient
    {
        public ImportFileClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/ImportFile", login, password)
        {
        }

        public ImportFileClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/ImportFile", login, password, token, tokenExpiration)
        {
        }

        public async Task<ImportFile?> Get(int id)
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<ImportFile?>(json);
        }

        public async Task<List<ImportFile>?> List()
        {
            var json = await WebApiClient.Get(nameof(List));
            return System.Text.Json.JsonSerializer.Deserialize<List<ImportFile>?>(json);
        }
    }
}
