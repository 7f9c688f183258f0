/*
 * Covers File business objects: fetch by int id with or without content, list all, and save with
 * no result.
 */
using Wheeler.BusinessObject;
using File = Wheeler.BusinessObject.File;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IFileClient
    {
        Task<File?> Get(int id);
        Task<File?> GetWithoutContent(int id);
        Task<List<File>?> List();
        Task CreateOrUpdate(File itemToCreateOrUpdate);
    }
}
