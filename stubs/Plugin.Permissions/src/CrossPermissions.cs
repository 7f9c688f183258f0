// Stand-in for Plugin.Permissions' CrossPermissions: the permissions plugin of this platform.
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }
}
