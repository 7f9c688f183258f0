/*
 * Lets the user take a photo and exposes it as a Base64 string through the bindable Base64Image
 * property, which binds two-way by default. A tap first checks storage permission and requests it
 * when it is denied or unknown. OpenCamera then shows a loader while the camera runs and previews
 * the captured bytes. GetPictureFromCamera encodes the file to Base64 and deletes the temporary
 * file. Clearing Base64Image or tapping the trash icon hides the preview, and any exception in the
 * capture path goes to the navigation service's default error page.
 */
using GARNODOR.Mobile.Model.Error;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TakePictureView : Grid
    {
        public static readonly BindableProperty Base64ImageProperty = BindableProperty.Create(
            propertyName: "Base64Image",
            returnType: typeof(string),
            declaringType: typeof(TakePictureView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: UpdateBase64Image);

        private INavigationService navigationService;

        public TakePictureView()
        {
            InitializeComponent();

            // ResetView touches the named XAML elements, so it must run after InitializeComponent.
            ResetView();

            navigationService = Startup.ServiceProvider.GetService<INavigationService>();
        }

        public string Base64Image
        {
            get => (string)GetValue(Base64ImageProperty);
            set => SetValue(Base64ImageProperty, value);
        }

        private static void UpdateBase64Image(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as TakePictureView;

            // Null or empty hides the preview. A null value is replaced by empty, which re-enters
            // this callback once and then stops because setting empty again is no change.
            // Non-empty values leave the preview alone, since OpenCamera sets it.
            if (string.IsNullOrEmpty((string)newValue))
            {
                control.ImageTaken.Source = null;

                control.Base64Image = string.Empty;
                control.ImageTakenContainer.IsVisible = false;
                control.TrashImageContainer.IsVisible = false;
            }
        }

        private void DeleteTempMediaFile(MediaFile mediaFile)
        {
            if (mediaFile != null)
            {
                // The path is read before Dispose so the media stream is released before the file
                // is deleted.
                var path = mediaFile.Path;

                mediaFile.Dispose();

                File.Delete(path);
            }
        }

        private async Task GetPictureFromCamera()
        {
            try
            {
                MediaFile file = await OpenCamera().ConfigureAwait(false);

                if (file != null)
                {
                    // The bytes are encoded before the temporary file is deleted. A null file,
                    // such as from a cancelled capture or a missing camera, leaves Base64Image
                    // unchanged.
                    Base64Image = Convert.ToBase64String(File.ReadAllBytes(file.Path));
                    DeleteTempMediaFile(file);
                }
            }
            catch (Exception)
            {
                await navigationService.NavigateToExceptionAsync(ErrorType.Default);
            }
        }

        private async void OnTakePictureTapped(object sender, EventArgs e)
        {
            try
            {
                // Only storage permission is checked. Granted and Restricted proceed at once,
                // Denied and Unknown trigger one request, and any other status does nothing.
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();

                switch (status)
                {
                    case Plugin.Permissions.Abstractions.PermissionStatus.Granted:
                    case Plugin.Permissions.Abstractions.PermissionStatus.Restricted:
                        await GetPictureFromCamera().ConfigureAwait(false);
                        break;
                    case Plugin.Permissions.Abstractions.PermissionStatus.Denied:
                    case Plugin.Permissions.Abstractions.PermissionStatus.Unknown:
                        await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Storage);
                        var newStatus = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();

                        if (newStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                            await GetPictureFromCamera().ConfigureAwait(false);

                        break;
                }

            }
            catch (Exception)
            {
                await navigationService.NavigateToExceptionAsync(ErrorType.Default);
            }
        }

        private void OnTrashTapped_Tapped(object sender, EventArgs e)
        {
            ResetView();
        }

        private async Task<MediaFile> OpenCamera()
        {
            MediaFile file = null;

            await CrossMedia.Current.Initialize();

            // Without a camera or photo support, null is returned and the view is left as it was.
            if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported)
            {
                AddPhotoContainer.IsVisible = false;
                TrashImageContainer.IsVisible = false;
                ImageTakenContainer.IsVisible = false;
                Loader.IsRunning = true;
                Loader.IsVisible = true;

                try
                {
                    file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        PhotoSize = PhotoSize.Small,
                        SaveToAlbum = false
                    });

                    if (file != null)
                    {
                        TrashImageContainer.IsVisible = true;
                        ImageTakenContainer.IsVisible = true;

                        // The bytes are copied into memory so the stream factory can build a fresh
                        // stream on every call, and the preview outlives the temporary file that
                        // GetPictureFromCamera deletes.
                        var imageBytes = File.ReadAllBytes(file.Path);
                        ImageTaken.Source = ImageSource.FromStream(() => new MemoryStream(imageBytes));
                    }
                }
                finally
                {
                    // The add-photo button is restored even if capture throws, while the trash and
                    // preview stay hidden unless a file was taken.
                    Loader.IsRunning = false;
                    Loader.IsVisible = false;
                    AddPhotoContainer.IsVisible = true;
                }
            }

            return file;
        }

        private void ResetView()
        {
            Loader.IsRunning = false;
            Loader.IsVisible = false;
            TrashImageContainer.IsVisible = false;
            // Clearing Base64Image here pushes an empty value to any bound source through the
            // two-way binding.
            Base64Image = string.Empty;
            ImageTaken.Source = null;
            ImageTakenContainer.IsVisible = false;
            AddPhotoContainer.IsVisible = true;
        }
    }
}
