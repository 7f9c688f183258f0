/*
 * Declares the app's PDF file calls: write a byte array as a named PDF under a path, open one,
 * name one by file id, and delete files given new and old id-keyed vehicle-file maps.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.IService
{
    public interface IFileService
    {
        bool CreatePDF(string path, string fileName, byte[] content);

        void DeleteNotNeededFiles(Dictionary<int, GARNODOR.BusinessObject.File> newVehicleFiles, Dictionary<int, GARNODOR.BusinessObject.File> oldVehicleFiles);

        string GetPDFName(int idFile);

        Task OpenPDF(string path, string fileName);
    }
}
