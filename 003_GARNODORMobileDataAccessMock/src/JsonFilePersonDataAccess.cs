namespace GARNODOR.Mobile.DataAccess.Mock
{
    using System.Reflection;
    using System.Text.Json;
    using System.Threading.Tasks;
    using GARNODOR.BusinessObject;
    using GARNODOR.Mobile.Helper;
    using GARNODOR.Mobile.IDataAccess;

    /// <summary>
    /// Json file person data access.
    /// </summary>
    public class JsonFilePersonDataAccess : JsonFileBaseDataAccess, IPersonDataAccess
    {
        /// <summary>
        /// The person json file path.
        /// </summary>
        private const string PersonJsonFilePath = "person.json";

        /// <summary>
        /// Get the person.
        /// </summary>
        /// <returns>The person stored in person.json, whatever the id.</returns>
        /// <param name="id">Id.</param>
        public async Task<Person> Get(int id)
        {
            await Task.Delay(1000);

            return JsonSerializer.Deserialize<Person>(await FileHelper.ReadAsString(PersonJsonFilePath, JsonFileBaseDataAccess.JsonSubFolderPath, Assembly.GetExecutingAssembly()));
        }
    }
}
