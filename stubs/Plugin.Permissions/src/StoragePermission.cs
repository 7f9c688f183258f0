// Stand-in for Plugin.Permissions' StoragePermission (reading and writing shared files).
namespace Plugin.Permissions
{
    public class StoragePermission
    {
    }
}
