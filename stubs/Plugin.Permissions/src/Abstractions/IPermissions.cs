// Stand-in for Plugin.Permissions' IPermissions: the permission calls the app makes.
using System.Threading.Tasks;

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : new();

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

        Task<PermissionStatus> RequestPermissionAsync<T>() where T : new();
    }
}
