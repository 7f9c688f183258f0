/*
 * Read-only contract for connection settings; implementations may add setters.
 */
namespace GARNODOR.Mobile.DataAccess.Configuration.Interface
{
    public interface IDataAccessConnectionConfiguration
    {
        bool IsMocked { get; }

        string WebApiUrl { get; }
    }
}
