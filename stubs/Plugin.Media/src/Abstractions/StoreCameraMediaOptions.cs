// Stand-in for Plugin.Media's StoreCameraMediaOptions: how a photo is taken and kept.
namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public bool SaveToAlbum { get; set; }
    }
}
