// Stand-in for Plugin.Permissions' PermissionStatus.
namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus
    {
        Denied,
        Granted,
        Restricted,
        Unknown
    }
}
