namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface base data access for all data access
    /// </summary>
    public interface IBaseDataAccess
    {
    }
}
