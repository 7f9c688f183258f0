namespace GARNODOR.Mobile.DataAccess.Mock
{
    using GARNODOR.Mobile.IDataAccess;

    /// <summary>
    /// Json file housing action data access.
    /// </summary>
    public class JsonFileHousingActionDataAccess : IHousingActionDataAccess
    {
    }
}
