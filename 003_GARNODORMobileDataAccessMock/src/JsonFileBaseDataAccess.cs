namespace GARNODOR.Mobile.DataAccess.Mock
{
    using GARNODOR.Mobile.IDataAccess;

    /// <summary>
    /// Json file base data access.
    /// </summary>
    public class JsonFileBaseDataAccess : IBaseDataAccess
    {
        /// <summary>
        /// The json sub-folder path.
        /// </summary>
        public const string JsonSubFolderPath = "Data";
    }
}
