/*
 * Declares asynchronous reads of import files, either one by int id or a list of all.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IImportFileClient
    {
        Task<BusinessObject.ImportFile> Get(int id);
        Task<List<BusinessObject.ImportFile>> List();
    }
}
