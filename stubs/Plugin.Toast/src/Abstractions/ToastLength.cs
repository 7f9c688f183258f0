// Stand-in for Plugin.Toast's ToastLength (how long a toast stays).
namespace Plugin.Toast.Abstractions
{
    public enum ToastLength
    {
        Long
    }
}
