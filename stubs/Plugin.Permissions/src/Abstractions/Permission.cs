// Stand-in for Plugin.Permissions' Permission (the permissions the app asks about).
namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Storage
    }
}
