using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.IService
{
    public interface IAppVersionService
    {
        /// <summary>
        /// True when the installed version is at least the store's.
        /// </summary>
        Task<bool> CheckVersion();
    }
}
