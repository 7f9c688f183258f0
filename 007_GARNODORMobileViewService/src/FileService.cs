/*
 * Writes, opens and prunes downloaded PDF notices kept in the settings directory. GetPDFName
 * builds each file name from an id, and GetIdFromName reverses it so DeleteNotNeededFiles can
 * match each local file against the new and old vehicle file dictionaries, which are keyed by id.
 * A matched file is deleted when the server copy was updated after the file's last access. An
 * unmatched file is deleted by age, using the day count from the settings service.
 */
using GARNODOR.Mobile.View.IService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace GARNODOR.Mobile.View.Service
{
    public class FileService : IFileService
    {
        private ISettingsService settingsService;

        public FileService(ISettingsService settingsService)
        {
            this.settingsService = settingsService;
        }

        public bool CreatePDF(string path, string fileName, byte[] content)
        {
            // Null or empty content writes nothing and returns false; otherwise any existing file
            // at that path is overwritten.
            if (content != null && content.Length != 0)
            {
                File.WriteAllBytes(Path.Combine(path, fileName), content);
                return true;
            }

            return false;
        }

        public void DeleteNotNeededFiles(Dictionary<int, GARNODOR.BusinessObject.File> newVehicleFiles,
            Dictionary<int, GARNODOR.BusinessObject.File> oldVehicleFiles)
        {
            // ToList runs the whole filter before the first Delete, and files whose names
            // GetIdFromName rejects are never deleted.
            GetFilesFromDirectory(settingsService.DirectoryPath)
                .Select(downloadedFile => new FileInfo(downloadedFile))
                .Where(downloadedFile => CheckIfFileNeedToBeDeleted(downloadedFile, newVehicleFiles, oldVehicleFiles))
                .ToList()
                .ForEach(downloadedFile => downloadedFile.Delete());
        }

        public string GetPDFName(int idFile)
        {
            return $"garnodor.notice.{idFile}.pdf";
        }

        public async Task OpenPDF(string path, string fileName)
        {
            await Launcher.OpenAsync(new OpenFileRequest
            {
                File = new ReadOnlyFile(Path.Combine(path, fileName))
            });
        }

        private bool CheckFileInvalidity(GARNODOR.BusinessObject.File file, FileInfo fileInfo)
        {
            // True means the local copy is stale; a file with no UpdatedDate is kept.
            return file.UpdatedDate.HasValue
                && file.UpdatedDate.Value > fileInfo.LastAccessTimeUtc;
        }

        private bool CheckIfFileNeedToBeDeleted(FileInfo downloadedFile, Dictionary<int, GARNODOR.BusinessObject.File> newVehicleFiles, Dictionary<int, GARNODOR.BusinessObject.File> oldVehicleFiles)
        {
            var idFromDownloadedFile = GetIdFromName(downloadedFile.Name);

            if (idFromDownloadedFile.HasValue)
            {
                int fileId = idFromDownloadedFile.Value;

                // check if file is exist in one of the two dictionaries
                var isNewListContainFile = false;
                var isOldListContainFile = false;

                if (newVehicleFiles != null)
                {
                    isNewListContainFile = newVehicleFiles.Keys.Contains(fileId);
                }

                if (oldVehicleFiles != null)
                {
                    isOldListContainFile = oldVehicleFiles.Keys.Contains(fileId);
                }

                // The new dictionary wins when an id appears in both.
                if (isNewListContainFile)
                {
                    return CheckFileInvalidity(newVehicleFiles[fileId], downloadedFile);
                }

                if (isOldListContainFile)
                {
                    return CheckFileInvalidity(oldVehicleFiles[fileId], downloadedFile);
                }

                // DaysBeforePDFAreDeleted is stored negated, so a setting of 30 reads as -30 and a
                // file is deleted when it was last accessed more than 30 days ago.
                return downloadedFile.LastAccessTimeUtc < DateTime.Now.AddDays(settingsService.DaysBeforePDFAreDeleted);
            }

            return false;
        }

        private string[] GetFilesFromDirectory(string directoryName)
        {
            return Directory.GetFiles(directoryName);
        }

        /// <summary>
        /// Reverses GetPDFName, for example "garnodor.notice.42.pdf" gives 42. Any other shape
        /// gives null.
        /// </summary>
        private int? GetIdFromName(string name)
        {
            var splitedName = name.Split('.');

            // Names are split on every dot, so exactly four parts are needed, and the text parts
            // compare case-sensitively.
            if (splitedName != null && splitedName.Length == 4
                && string.Equals(splitedName[0], "garnodor")
                && string.Equals(splitedName[1], "notice")
                && int.TryParse(splitedName[2], out int result)
                && string.Equals(splitedName[3], "pdf"))
            {
                return result;
            }

            return null;
        }
    }
}
