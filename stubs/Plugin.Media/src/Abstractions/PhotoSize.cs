// Stand-in for Plugin.Media's PhotoSize (Small: a quarter of the full size).
namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small
    }
}
