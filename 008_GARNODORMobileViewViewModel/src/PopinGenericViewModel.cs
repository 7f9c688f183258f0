using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Popin;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    public class PopinGenericViewModel : BaseViewModel
    {
        private readonly IPopinNavigationService _popinNavigationService;

        #region Propriétés

        /// <summary>
        /// Overwritten by InitializeButtons, so any value the caller sets before initialization is
        /// replaced by the computed one.
        /// </summary>
        private bool _cancelButtonIsVisible = false;
        public bool CancelButtonIsVisible
        {
            get { return _cancelButtonIsVisible; }
            set
            {
                Set(ref _cancelButtonIsVisible, value);
            }
        }
        private string _cancelTextKey;
        public string CancelTextKey
        {
            get { return _cancelTextKey; }
            set
            {
                Set(ref _cancelTextKey, value);
            }
        }

        /// <summary>
        /// InitializeButtons ORs this with "not busy". If the caller sets false and the popup is
        /// idle at init, it becomes true. Once it is true, a later busy state does not turn it back
        /// to false.
        /// </summary>
        private bool _closeWhenBackgroundIsClicked = false;
        public bool CloseWhenBackgroundIsClicked
        {
            get { return _closeWhenBackgroundIsClicked; }
            set
            {
                Set(ref _closeWhenBackgroundIsClicked, value);
            }
        }

        private string _contentKey;
        public string ContentKey
        {
            get { return _contentKey; }
            set
            {
                Set(ref _contentKey, value);
            }
        }
        private bool _contentKeyIsVisible = false;
        public bool ContentKeyIsVisible
        {
            get { return _contentKeyIsVisible; }
            set
            {
                Set(ref _contentKeyIsVisible, value);
            }
        }

        /// <summary>
        /// Shown only if it is non-null and holds at least one item when InitializeAsync runs.
        /// Items added later do not change ContentsIsVisible.
        /// </summary>
        private ObservableCollection<PopinGenericLabel> _contents;
        public ObservableCollection<PopinGenericLabel> Contents
        {
            get { return _contents; }
            set
            {
                Set(ref _contents, value);
            }
        }

        private bool _contentsIsVisible = false;
        public bool ContentsIsVisible
        {
            get { return _contentsIsVisible; }
            set
            {
                Set(ref _contentsIsVisible, value);
            }
        }

        private ObservableCollection<PopinGenericLabelImageButton> _contentsLabelImageButton;
        public ObservableCollection<PopinGenericLabelImageButton> ContentsLabelImageButton
        {
            get { return _contentsLabelImageButton; }
            set
            {
                Set(ref _contentsLabelImageButton, value);
            }
        }
        private bool _contentsLabelImageButtonIsVisible = false;
        public bool ContentsLabelImageButtonIsVisible
        {
            get { return _contentsLabelImageButtonIsVisible; }
            set
            {
                Set(ref _contentsLabelImageButtonIsVisible, value);
            }
        }

        private string _contentTextAlignment;
        public string ContentTextAlignment
        {
            get { return _contentTextAlignment; }
            set
            {
                Set(ref _contentTextAlignment, value);
            }
        }

        /// <summary>
        /// Typing in the entry updates this value and then recomputes ValidateCommandCanExecute.
        /// </summary>
        private string _entryContent;
        public string EntryContent
        {
            get { return _entryContent; }
            set
            {
                Set(ref _entryContent, value);
                // Without a validate command, the flag keeps its last value, which starts as
                // false.
                if (ValidateButtonCommand != null)
                    ValidateCommandCanExecute = ValidateButtonCommand.CanExecute();
            }
        }

        /// <summary>
        /// Set at init when either the entry content or the placeholder is non-empty. The backing
        /// fields are read directly.
        /// </summary>
        private bool _entryIsVisible = false;
        public bool EntryIsVisible
        {
            get { return _entryIsVisible; }
            set
            {
                Set(ref _entryIsVisible, value);
            }
        }

        private string _entryPlaceholder;
        public string EntryPlaceholder
        {
            get { return _entryPlaceholder; }
            set
            {
                Set(ref _entryPlaceholder, value);
            }
        }

        private bool _imageIsVisible = false;
        public bool ImageIsVisible
        {
            get { return _imageIsVisible; }
            set
            {
                Set(ref _imageIsVisible, value);
            }
        }

        private string _imageSource;
        public string ImageSource
        {
            get { return _imageSource; }
            set
            {
                Set(ref _imageSource, value);
            }
        }

        private bool _isBackButtonBlocked = false;
        public bool IsBackButtonBlocked
        {
            get { return _isBackButtonBlocked; }
            set
            {
                Set(ref _isBackButtonBlocked, value);
            }
        }

        private bool _lottieAnimationAutoPlay = false;
        public bool LottieAnimationAutoPlay
        {
            get { return _lottieAnimationAutoPlay; }
            set
            {
                Set(ref _lottieAnimationAutoPlay, value);
            }
        }

        private bool _lottieAnimationIsVisible = false;
        public bool LottieAnimationIsVisible
        {
            get { return _lottieAnimationIsVisible; }
            set
            {
                Set(ref _lottieAnimationIsVisible, value);
            }
        }

        private bool _lottieAnimationLoop = false;
        public bool LottieAnimationLoop
        {
            get { return _lottieAnimationLoop; }
            set
            {
                Set(ref _lottieAnimationLoop, value);
            }
        }

        private string _lottieAnimationSource;
        public string LottieAnimationSource
        {
            get { return _lottieAnimationSource; }
            set
            {
                Set(ref _lottieAnimationSource, value);
            }
        }

        private string _titleKey;
        public string TitleKey
        {
            get { return _titleKey; }
            set
            {
                Set(ref _titleKey, value);
            }
        }

        private bool _validateButtonIsVisible = false;
        public bool ValidateButtonIsVisible
        {
            get { return _validateButtonIsVisible; }
            set
            {
                Set(ref _validateButtonIsVisible, value);
            }
        }
        /// <summary>
        /// Written only from the EntryContent setter in this class, not during initialization.
        /// </summary>
        private bool _validateCommandCanExecute = false;
        public bool ValidateCommandCanExecute
        {
            get { return _validateCommandCanExecute; }
            set
            {
                Set(ref _validateCommandCanExecute, value);
            }
        }
        private string _validateTextKey;
        public string ValidateTextKey
        {
            get { return _validateTextKey; }
            set
            {
                Set(ref _validateTextKey, value);
            }
        }

        /// <summary>
        /// Supplied by the caller. A null command hides its button the next time the button flags
        /// are computed. CleanViewModel clears both commands.
        /// </summary>
        public IAsyncCommand CancelButtonCommand { get; set; }
        public IAsyncCommand ValidateButtonCommand { get; set; }

        #endregion Propriétés

        #region Commandes Liées à la Vue
        /// <summary>
        /// Each read builds a new RelayCommand that forwards the view's parameter to the cancel
        /// action.
        /// </summary>
        public ICommand ViewCancelCommand
        {
            get
            {
                return new RelayCommand<object>(
                  async (object parameter) =>
                  {
                      await ViewCancelAction(parameter);
                  }, false);
            }
        }
        public ICommand ViewValidateCommand
        {
            get
            {
                return new RelayCommand<object>(
                  async (object parameter) =>
                  {
                      await ViewValidateAction(parameter);
                  }, false);
            }
        }
        #endregion Commandes Liées à la Vue

        public PopinGenericViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IPopinNavigationService popinNavigationService)
            : base(navigationService, settingsService, informationDataAccess)
        {
            _popinNavigationService = popinNavigationService;
            // This hooks InitializeButtons into the inherited busy callback, so button visibility
            // follows busy changes after initialization.
            OnPopinIsBusyChanged = OnPopinIsBusyChangedCallback;
        }

        public override void CleanViewModel()
        {
            // After cleanup, Validate does nothing and Cancel only pops the popup.
            CancelButtonCommand = null;
            ValidateButtonCommand = null;
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            // The busy flag is reset before the buttons are computed. With both commands set, both
            // buttons show and background closing becomes true.
            PopinIsBusy = false;


            InitalizeContents();
            InitializeButtons();
        }

        private void InitalizeContents()
        {
            // Every flag here is derived once, from the values present at init. Setting a source
            // afterwards does not toggle its visibility.
            ImageIsVisible = !string.IsNullOrEmpty(ImageSource);
            LottieAnimationIsVisible = !string.IsNullOrEmpty(LottieAnimationSource);

            ContentKeyIsVisible = !string.IsNullOrEmpty(ContentKey);
            EntryIsVisible = !string.IsNullOrEmpty(_entryContent) || !string.IsNullOrEmpty(_entryPlaceholder);
            // A collection with, for example, 3 items gives true, while an empty or null one gives
            // false.
            ContentsLabelImageButtonIsVisible = ContentsLabelImageButton != null && ContentsLabelImageButton.Count > 0;
            ContentsIsVisible = Contents != null && Contents.Count > 0;
        }
        private void InitializeButtons()
        {
            CloseWhenBackgroundIsClicked = !PopinIsBusy || CloseWhenBackgroundIsClicked;
            // A button shows only when its command exists and the popup is not busy. If busy turns
            // true, both buttons hide through the callback.
            CancelButtonIsVisible = CancelButtonCommand != null && !PopinIsBusy;
            ValidateButtonIsVisible = ValidateButtonCommand != null && !PopinIsBusy;
        }

        private void OnPopinIsBusyChangedCallback()
        {
            InitializeButtons();
        }

        /// <summary>
        /// The caller's command is started through Execute and is not awaited here. The popup is
        /// then popped even when no command was set.
        /// </summary>
        private async Task ViewCancelAction(object parameter)
        {
            if (CancelButtonCommand != null)
                CancelButtonCommand.Execute(parameter);
            // A generic popup view model. The caller fills the text keys, the image or animation
            // sources, the content collections and the optional Cancel and Validate commands
            // before InitializeAsync runs. InitializeAsync then derives each visibility flag from
            // what was filled and the button flags from which commands exist and from the busy
            // state. The view binds ViewCancelCommand and ViewValidateCommand, which wrap the
            // caller's commands. Cancel runs the caller's command and then pops the popup.
            // Validate only runs the caller's command, through RunPopinSafetyAsync. A busy-state
            // callback registered in the constructor recomputes the buttons, and editing the entry
            // refreshes whether Validate can execute.
            await _popinNavigationService.PopAsync();
        }
        /// <summary>
        /// Nothing happens without a validate command. The popup is not popped here, so closing it
        /// is left to the caller's command.
        /// </summary>
        private async Task ViewValidateAction(object parameter)
        {
            if (ValidateButtonCommand != null)
                await RunPopinSafetyAsync(ValidateButtonCommand.ExecuteAsync, nameof(ViewValidateAction));
        }
    }
}
