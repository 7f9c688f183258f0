// Stand-in for Plugin.Permissions' platform part: every permission is granted.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    internal class PermissionsImplementation : IPermissions
    {
        /// <summary>
        /// Granted without asking; Plugin.Permissions checks the platform's actual state.
        /// </summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : new()
        {
            return Task.FromResult(PermissionStatus.Granted);
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return Task.FromResult(false);
        }

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : new()
        {
            return Task.FromResult(PermissionStatus.Granted);
        }
    }
}
