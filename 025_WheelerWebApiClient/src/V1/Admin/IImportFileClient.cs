/*
 * Read-only access to import files: fetch one by int id, or list all.
 */
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IImportFileClient
    {
        Task<ImportFile?> Get(int id);
        Task<List<ImportFile>?> List();
    }
}
