/*
 * Backs the action buttons in an intervention's detail header: opening or closing the vehicle,
 * showing the intervention note, listing notice PDFs and offering contact phone numbers.
 * InitializeAsync must run first. It stores the Intervention passed in, loads the PDF retention
 * setting when it is still zero, and fetches file metadata for the old and new vehicles into two
 * dictionaries. Only then does it build the four commands, each guarded by a Can... predicate. The
 * dictionaries are shared by CanShowNotice, ShowNotice, CreateOrGetPDF and RegisterLabelButton,
 * and OpenClose sends a door command, polls for its outcome and reports it by setting ToastText.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;
using System.Threading.Tasks;

using Microsoft.AppCenter.Analytics;
using GalaSoft.MvvmLight.Command;
using DaldeZo.Library.Logger;
using DaldeZo.Library.WebApi.Client;

using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;

using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.Model.Popin;
using GARNODOR.Mobile.View.ViewModel.Command;

namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    /// <summary>
    /// Until InitializeAsync completes, Intervention and all four command properties are null.
    /// </summary>
    public class DetailHeaderActionViewModel : BaseViewModel
    {
        private readonly IFileService fileService;
        private readonly IPhoneDialerService phoneDialerService;
        private readonly IPopinNavigationService popinNavigationService;
        private readonly IValidationInterventionDataAccess validationInterventionDataAccess;
        private readonly IVehicleDataAccess vehicleDataAccess;

        /// <summary>
        /// Holds the value sent with the open/close request, where true maps to
        /// HousingActionTypeEntity.Open. It starts true, is overwritten by the door-state read in
        /// OpenClose, and is inverted after a confirmed success.
        /// </summary>
        private bool isVehicleOpened;
        /// <summary>
        /// Caches the last result of CanOpenClose; every run of that predicate rewrites it.
        /// </summary>
        private bool openCloseBool;

        /// <summary>
        /// These empty instances are replaced by null at the start of GetFilesInformations, so
        /// after initialization either dictionary may be null.
        /// </summary>
        private Dictionary<int, BusinessObject.File> newVehicleFiles = new Dictionary<int, BusinessObject.File>();
        private Dictionary<int, BusinessObject.File> oldVehicleFiles = new Dictionary<int, BusinessObject.File>();

        private IAsyncCommand openCloseCommand;
        private IAsyncCommand showNoteInformationCommand;
        private IAsyncCommand showNoticeCommand;
        private IAsyncCommand showPopInContactCommand;

        private string toastText;

        public DetailHeaderActionViewModel(
            INavigationService navigationService,
            IPopinNavigationService popinNavigationService,
            IInformationDataAccess informationDataAccess,
            ISettingsService settingsService,
            IPhoneDialerService phoneDialerService,
            IVehicleDataAccess vehicleDataAccess,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IFileService fileService) : base(navigationService, settingsService, informationDataAccess)
        {
            this.phoneDialerService = phoneDialerService;
            this.popinNavigationService = popinNavigationService;
            this.vehicleDataAccess = vehicleDataAccess;
            this.validationInterventionDataAccess = validationInterventionDataAccess;
            this.fileService = fileService;
        }

        public Intervention Intervention { get; set; }

        public bool IsVehicleOpened
        {
            get { return isVehicleOpened; }
            set { Set(ref isVehicleOpened, value); }
        }

        public bool OpenCloseBool
        {
            get { return openCloseBool; }
            set { Set(ref openCloseBool, value); }
        }

        public IAsyncCommand OpenCloseCommand
        {
            get { return openCloseCommand; }

            private set { Set(ref openCloseCommand, value); }
        }

        public IAsyncCommand ShowNoteInformationCommand
        {
            get { return showNoteInformationCommand; }

            private set { Set(ref showNoteInformationCommand, value); }
        }

        public IAsyncCommand ShowNoticeCommand
        {
            get { return showNoticeCommand; }

            private set { Set(ref showNoticeCommand, value); }
        }

        public IAsyncCommand ShowPopinContactCommand
        {
            get { return showPopInContactCommand; }

            private set { Set(ref showPopInContactCommand, value); }
        }

        public string ToastText
        {
            get { return toastText; }
            set { Set(ref toastText, value); }
        }

        /// <summary>
        /// Each read builds a new no-op command, used as the close action of the contact, note and
        /// notice popins.
        /// </summary>
        private ICommand ContactCloseCommand => new AsyncCommand(() => Task.CompletedTask);
        private IAsyncCommand ShowNoteInformationCloseCommand => new AsyncCommand(() => Task.CompletedTask);

        public bool CanOpenClose()
        {
            // The outer test allows the action only for a non-null intervention that is neither
            // Cancelled nor InProgress. Its type must also be Stock, Demo, Exchange or Park, or
            // Collection once Done, or PDVDelivery while not Done.
            if (Intervention != null && Intervention.Status != InterventionStatus.Cancelled && Intervention.Status != InterventionStatus.InProgress && ((Intervention.Type == InterventionType.Stock || Intervention.Type == InterventionType.Demo || Intervention.Type == InterventionType.Exchange || Intervention.Type == InterventionType.Park) || (Intervention.Type == InterventionType.Collection && Intervention.Status == InterventionStatus.Done) || (Intervention.Type == InterventionType.PDVDelivery && Intervention.Status != InterventionStatus.Done)))
            {
                // Since && binds tighter than || and ?: is lowest, this reads (not Done and a
                // listed type) or (Done and EndValidationInterventionDate is today). For example,
                // a Park intervention Done yesterday passes the outer test but yields false, while
                // a Collection Done today yields true. The discard only forces the conditional
                // assignment to run.
                _ = Intervention.Status != InterventionStatus.Done && (Intervention.Type == InterventionType.Stock || Intervention.Type == InterventionType.Exchange || Intervention.Type == InterventionType.Demo || Intervention.Type == InterventionType.PDVDelivery || Intervention.Type == InterventionType.Park) || Intervention.EndValidationInterventionDate.HasValue && Intervention.Status == InterventionStatus.Done && Intervention.EndValidationInterventionDate.Value.Date == DateTime.Today ? OpenCloseBool = true : OpenCloseBool = false;
            }
            else
            {
                OpenCloseBool = false;
            }

            return OpenCloseBool;
        }

        public bool CanShowNoteInformation()
        {
            // A null Intervention or an empty note disables the note button.
            return !string.IsNullOrEmpty(Intervention?.Note);
        }

        /// <summary>
        /// Intervention must already be set, as it is dereferenced without a check. A null
        /// dictionary makes the lifted comparison false. For example, a non-Stock intervention with
        /// 0 new files and 2 old files returns false, because only Stock counts old-vehicle files.
        /// </summary>
        public bool CanShowNotice()
        {
            if (Intervention.Type != InterventionType.Stock && newVehicleFiles?.Count > 0)
            {
                return true;
            }

            if (Intervention.Type == InterventionType.Stock && (newVehicleFiles?.Count > 0 || oldVehicleFiles?.Count > 0))
            {
                return true;
            }

            return false;
        }

        public bool CanShowPopInContact()
        {
            return true;
        }

        public override void CleanViewModel()
        {

        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // A parameter that is not an Intervention leaves Intervention null.
            Intervention = parameter as Intervention;

            // Zero is treated as "not loaded yet", so the retention period is fetched once and
            // stored in settings.
            if (SettingsService.DaysBeforePDFAreDeleted == 0)
            {
                await RunSafetyAsync(async () =>
                {
                    SettingsService.DaysBeforePDFAreDeleted = await InformationDataAccess.GetDaysBeforePDFAreDeleted();
                }, nameof(InitializeAsync));
            }

            await RunSafetyAsync(async () =>
            {
                await GetFilesInformations();
            }, nameof(InitializeAsync));

            // The commands are built after the file metadata is loaded, so CanShowNotice evaluates
            // real dictionaries. Each action is wrapped in RunSafetyAsync and tagged with
            // nameof(InitializeAsync).
            ShowNoteInformationCommand = new AsyncCommand(async () => { await RunSafetyAsync(async () => { await ShowNoteInformation(); }, nameof(InitializeAsync)); }, CanShowNoteInformation);
            ShowPopinContactCommand = new AsyncCommand(async () => { await RunSafetyAsync(async () => { await ShowPopInContact(); }, nameof(InitializeAsync)); }, CanShowPopInContact);
            ShowNoticeCommand = new AsyncCommand(async () => { await RunSafetyAsync(async () => { await ShowNotice(); }, nameof(InitializeAsync)); }, CanShowNotice);
            OpenCloseCommand = new AsyncCommand(async () => { await RunSafetyAsync(async () => { await OpenClose(); }, nameof(InitializeAsync)); }, CanOpenClose);

            // The initial request value is true before any door state has been read.
            IsVehicleOpened = true;
        }

        private async Task GetFilesInformations()
        {
            // Both dictionaries start as null. A NotFound leaves the matching dictionary null, so
            // every reader must allow for null.
            oldVehicleFiles = null;
            newVehicleFiles = null;

            try
            {
                // The old vehicle's NotFound is caught here so that the new vehicle lookup still
                // runs.
                if (Intervention?.OldVehicleId != null && Intervention.OldVehicleId != null)
                {
                    try
                    {
                        oldVehicleFiles = await vehicleDataAccess.GetFilesInformations(Intervention.OldVehicleId.Value);
                    }
                    catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.NotFound)
                    {
                        // File are empty
                    }
                }

                // A NotFound here reaches the outer catch and leaves newVehicleFiles null. Any
                // other exception propagates to the caller.
                if (Intervention?.NewVehicleId != null)
                {
                    newVehicleFiles = await vehicleDataAccess.GetFilesInformations(Intervention.NewVehicleId);
                }
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.NotFound)
            {
                // File are empty
            }
        }

        public async Task OpenClose()
        {
            bool hasAlreadyNavigateBack = false;

            Analytics.TrackEvent("OpenClose");

            try
            {
                if (Intervention != null)
                {
                    // If the door-state read fails, including when CurrentHousingInformation is
                    // null, the error is only logged. The finally then keeps the previous
                    // IsVehicleOpened because vehicleDoorState stays null.
                    bool? vehicleDoorState = null;
                    try
                    {
                        vehicleDoorState = await vehicleDataAccess.GetVehicleDoorState(Intervention.IdClient, Intervention.CurrentHousingInformation.HousingNumber, Intervention.HousingType);
                    }
                    catch (Exception error)
                    {
                        await LogObservable.Instance.ErrorException(error);
                    }
                    finally
                    {
                        IsVehicleOpened = vehicleDoorState ?? IsVehicleOpened;
                    }
                }

                // The loader popin pushed here must be popped exactly once on every exit path, and
                // hasAlreadyNavigateBack records whether that has happened.
                await popinNavigationService.PushAsync(null, "", null, "", "PopinOpenCloseVehicle_Title_SendingCommand", "", "Start", "", "", "", "loader.json", true, true, true);
                await validationInterventionDataAccess.OpenCloseVehicle(Intervention.Id, IsVehicleOpened);

                int nbCall = 0;
                bool isSuccessful = false;

                // The loop polls until a non-null status other than Confirming arrives or nbCall
                // equals exactly APICallLimit. For example, with a limit of 3 and Confirming each
                // time, calls 1, 2 and 3 each wait APICallInterval, and after call 3 the limit
                // forces exit with the error toast.
                while (!isSuccessful)
                {
                    nbCall++;
                    HousingAction housingAction = await validationInterventionDataAccess.VerifyOpenCloseRequest(Intervention, IsVehicleOpened ? HousingActionTypeEntity.Open : HousingActionTypeEntity.Close);

                    // A null response keeps polling. Any status other than Confirming counts as
                    // finished, but only Successful inverts IsVehicleOpened.
                    isSuccessful = housingAction != null && housingAction.Status != HousingActionStatusEntity.Confirming;

                    if (isSuccessful && housingAction.Status == HousingActionStatusEntity.Successful)
                    {
                        IsVehicleOpened = !IsVehicleOpened;
                    }
                    else
                    {
                        // A finished but non-Successful status also goes through this delay before
                        // the loop exits.
                        await Task.Delay(SettingsService.APICallInterval);
                    }

                    isSuccessful = isSuccessful ? isSuccessful : nbCall == SettingsService.APICallLimit;
                }

                await NavigationService.PopinNavigateBackAsync();
                hasAlreadyNavigateBack = true;

                // This test looks only at the count, so a final status received on exactly the
                // last allowed call also shows the communication error.
                if (nbCall == SettingsService.APICallLimit)
                {
                    ToastText = "InterventionValidation_Title_HousingCommunicationError";
                }
                else
                {
                    ToastText = "PopinOpenCloseVehicle_Title_CommandSend";
                }
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.Unauthorized && !(webApiException.StatusCode == HttpStatusCode.Forbidden))
            {
                await NavigationService.TerminateAsync();
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.BadRequest)
            {
                if (!hasAlreadyNavigateBack)
                {
                    await NavigationService.PopinNavigateBackAsync();
                    hasAlreadyNavigateBack = true;
                }

                if (webApiException.Errors.Count > 0)
                {
                    if (webApiException.Errors.ContainsKey(ValidationInterventionExceptionType.HousingOtherLockError.ToString()))
                    {
                        ToastText = "ValidationIntervention_KeyBoxOtherLockError";
                    }
                    else if (webApiException.Errors.ContainsKey(ValidationInterventionExceptionType.HousingVehicleIdleOpenError.ToString()))
                    {
                        ToastText = "ValidationIntervention_ApcOnError";
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception)
            {
                if (!hasAlreadyNavigateBack)
                {
                    await NavigationService.PopinNavigateBackAsync();
                }

                ToastText = "InterventionValidation_Title_HousingCommunicationError";
            }
        }

        public async Task ShowNoteInformation()
        {
            Analytics.TrackEvent("ShowNoteInformation");
            // Shows the intervention note as the popin body, with a no-op close command.
            await popinNavigationService.PushAsync(ShowNoteInformationCloseCommand, "Popin_CloseButton", null, "", "InformationPopin_PopinTitle", Intervention.Note, "Start");
        }

        public async Task ShowNotice()
        {
            Analytics.TrackEvent("ShowNotice");

            // Runs before the branch choice and receives both dictionaries, either of which may be
            // null.
            fileService.DeleteNotNeededFiles(newVehicleFiles, oldVehicleFiles);
            
            // Exactly one file in total opens directly, while more than one shows a list. For
            // example, new 1 and old 1 gives 1 + 1 > 1 and takes the list branch. With zero files
            // nothing happens.
            if (newVehicleFiles?.Count == 1 && (oldVehicleFiles == null || oldVehicleFiles.Count == 0))
            {
                await CreateOrGetPDF(newVehicleFiles.Values.First());
            }
            else if (oldVehicleFiles?.Count == 1 && (newVehicleFiles == null || newVehicleFiles.Count == 0))
            {
                await CreateOrGetPDF(oldVehicleFiles.Values.First());
            }
            else if (newVehicleFiles?.Count > 1 || oldVehicleFiles?.Count > 1 || newVehicleFiles?.Count + oldVehicleFiles?.Count > 1)
            {
                // Old vehicle files are listed before new vehicle files.
                ObservableCollection<PopinGenericLabelImageButton> pdfLabelButtonList = new ObservableCollection<PopinGenericLabelImageButton>(); 

                RegisterLabelButton(pdfLabelButtonList, oldVehicleFiles);
                RegisterLabelButton(pdfLabelButtonList, newVehicleFiles);

                await popinNavigationService.PushAsync(ShowNoteInformationCloseCommand, "Popin_CloseButton", null, "", "PopinNotice_PopinTitle", "", "Start", "", "", "", "", true, false, false, null, pdfLabelButtonList);
            }
        }

        public async Task ShowPopInContact()
        {
            Analytics.TrackEvent("ShowPopInContact");

            ObservableCollection<PopinGenericLabelImageButton> contactLabelButtonList = new ObservableCollection<PopinGenericLabelImageButton>();

            // A contact entry is added only when both its name and its number are non-empty.
            if (!string.IsNullOrEmpty(Intervention.PhoneNumber) && !string.IsNullOrEmpty(Intervention.ContactName))
            {
                contactLabelButtonList.Add(new PopinGenericLabelImageButton(Intervention.ContactName + " - " + Intervention.PhoneNumber, "phone.png", null, new RelayCommand(() => CallPhoneNumberAction(Intervention.PhoneNumber))));
            }

            if (!string.IsNullOrEmpty(Intervention.SecondPhoneNumber) && !string.IsNullOrEmpty(Intervention.SecondContactName))
            {
                contactLabelButtonList.Add(new PopinGenericLabelImageButton(Intervention.SecondContactName + " - " + Intervention.SecondPhoneNumber, "phone.png", null, new RelayCommand(() => CallPhoneNumberAction(Intervention.SecondPhoneNumber))));
            }

            // The production number is fetched each time the popin opens and is always added as
            // the last entry.
            string productionPhoneNumber = await InformationDataAccess.GetProductionPhoneNumber();

            contactLabelButtonList.Add(new PopinGenericLabelImageButton(
                "DetailHeaderActionViewModel_PopinContact_ProductionPhoneNumber",
                "phone.png",
                productionPhoneNumber,
                new RelayCommand(() =>
                {
                    CallPhoneNumberAction(productionPhoneNumber);
                }, true)
            ));

            await popinNavigationService.PushAsync(ContactCloseCommand, "Popin_CloseButton", null, "", "ContactPopin_PopinTitle", "", "Start", "", "", "", "", true, false, false, null, contactLabelButtonList);
        }

        private void CallPhoneNumberAction(string phoneNumber)
        {
            phoneDialerService.OpenPhoneDialer(phoneNumber);
        }

        /// <summary>
        /// A downloaded PDF is reused from SettingsService.DirectoryPath and fetched only when
        /// absent. needToClosePopInFirst is true when called from the notice list, which is then
        /// closed before the loader is pushed. The list stays open when the file is already cached.
        /// </summary>
        private async Task CreateOrGetPDF(BusinessObject.File fileWithoutContent, bool needToClosePopInFirst = false)
        {
            string fileName = fileService.GetPDFName(fileWithoutContent.Id);

            if (!System.IO.File.Exists(Path.Combine(SettingsService.DirectoryPath, fileName)))
            {
                if (needToClosePopInFirst)
                {
                    await NavigationService.PopinNavigateBackAsync();
                }

                await popinNavigationService.PushAsync(null, "", null, "", "PopinOpenPDF_PopinTitle", "", "Start", "", "", "", "loader.json", true, true, true);

                try
                {
                    // The file is fetched under OldVehicleId when oldVehicleFiles contains this
                    // value, and otherwise under NewVehicleId.
                    BusinessObject.File file = await vehicleDataAccess.GetFile(oldVehicleFiles != null && oldVehicleFiles.ContainsValue(fileWithoutContent) ? Intervention.OldVehicleId.Value : Intervention.NewVehicleId, fileWithoutContent.Id);

                    fileService.CreatePDF(SettingsService.DirectoryPath, fileName, file.Content);
                }
                catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.NotFound)
                {
                    ToastText = "PopinOpenPDF_GetFileError";
                    await NavigationService.PopinNavigateBackAsync();
                    return;
                }
                catch (Exception)
                {
                    await NavigationService.PopinNavigateBackAsync();
                    throw;
                }

                await NavigationService.PopinNavigateBackAsync();
            }

            // Reached both for a cached file and after a successful download.
            await fileService.OpenPDF(SettingsService.DirectoryPath, fileName);
        }

        /// <summary>
        /// Adds one download button per file, labelled with its Name. Each lambda captures its own
        /// foreach variable, so every button opens its own file via CreateOrGetPDF with the list
        /// closed first.
        /// </summary>
        private void RegisterLabelButton(ObservableCollection<PopinGenericLabelImageButton> pdfLabelButtonList, Dictionary<int, BusinessObject.File> vehicleFiles)
        {
            if (vehicleFiles != null && vehicleFiles.Count != 0)
            {
                foreach (KeyValuePair<int, BusinessObject.File> vehicleFile in vehicleFiles)
                {
                    pdfLabelButtonList.Add(
                        new PopinGenericLabelImageButton(
                            vehicleFile.Value.Name,
                            "download.png",
                            null,
                            new AsyncCommand(async () => { await CreateOrGetPDF(vehicleFile.Value, true); })
                        )
                    );
                }
            }
        }
    }
}
