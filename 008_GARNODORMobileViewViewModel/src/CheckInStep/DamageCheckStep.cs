using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.CheckIn;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.Model.SegmentedControl;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.CheckInStep
{
    public class DamageCheckStep : BaseCheckInStep
    {
        private readonly IDamageDataAccess damageDataAccess;
        private readonly IValidationInterventionDataAccess validationInterventionDataAccess;

        private bool addDamageEnabled;
        private InterventionValidationButtonType buttonType;
        private string damageComment;
        private ObservableCollection<VehicleDamage> damageList;
        private string damagePhoto;
        private ObservableCollection<SegmentedControlItem> damagePositionItems;
        private ObservableCollection<SegmentedControlItem> damageSideItems;
        private ObservableCollection<DamageType> damageTypeItems;
        private bool isDamageDeclarationDisplayed;
        private bool isDamageReportSummaryDisplayed;
        private SegmentedControlItem selectedDamagePosition;
        private SegmentedControlItem selectedDamageSide;
        private DamageType selectedDamageType;

        public DamageCheckSuccessDelegate OnDamageCheckSuccess { get; set; }



        public DamageCheckStep(INavigationService navigationService,
                               ISettingsService settingsService,
                               IInformationDataAccess informationDataAccess,
                               IDamageReportDataAccess damageReportDataAccess,
                               IDamageDataAccess damageDataAccess,
                               IValidationInterventionDataAccess validationInterventionDataAccess) : 
            base(navigationService, settingsService, informationDataAccess, damageReportDataAccess)
        {
            this.damageDataAccess = damageDataAccess;
            this.validationInterventionDataAccess = validationInterventionDataAccess;
        }

        #region Properties
        /// <summary>
        /// Each read of a command property builds a new RelayCommand, so bindings get a fresh
        /// instance every time the getter is evaluated.
        /// </summary>
        public ICommand ActionCommand => new RelayCommand(async () => await RunSafetySync(Action, nameof(ActionCommand)));

        public ICommand AddDamageCommand => new RelayCommand(async () =>
            await RunSafetySync(AddDamage, nameof(AddDamageCommand)));

        public bool AddDamageEnabled
        {
            get => addDamageEnabled;
            set => Set(ref addDamageEnabled, value);
        }

        public InterventionValidationButtonType ButtonType
        {
            get => buttonType;
            set => Set(ref buttonType, value);
        }

        public ICommand CancelCommand => new RelayCommand(async () => await RunSafetySync(Cancel, nameof(CancelCommand)));

        public string DamageComment
        {
            get => damageComment;
            set => Set(ref damageComment, value);
        }

        public ObservableCollection<VehicleDamage> DamageList
        {
            get => damageList;
            set => Set(ref damageList, value);
        }

        public string DamagePhoto
        {
            get => damagePhoto;
            set => Set(ref damagePhoto, value);
        }

        public ObservableCollection<SegmentedControlItem> DamagePositionItems
        {
            get => damagePositionItems;
            set => Set(ref damagePositionItems, value);
        }

        public ObservableCollection<SegmentedControlItem> DamageSideItems
        {
            get => damageSideItems;
            set => Set(ref damageSideItems, value);
        }

        public ObservableCollection<DamageType> DamageTypeItems
        {
            get => damageTypeItems;
            set => Set(ref damageTypeItems, value);
        }

        public ICommand DeleteDamageCommand => 
            new RelayCommand<VehicleDamage>(async (damage) => await DeleteDamage(damage));

        public bool IsDamageDeclarationDisplayed
        {
            get => isDamageDeclarationDisplayed;
            set => Set(ref isDamageDeclarationDisplayed, value);
        }

        public bool IsDamageReportSummaryDisplayed
        {
            get => isDamageReportSummaryDisplayed;
            set => Set(ref isDamageReportSummaryDisplayed, value);
        }

        public ICommand NoCommand => new RelayCommand(async () => await RunSafetyAsync(No, nameof(NoCommand)));

        public SegmentedControlItem SelectedDamagePosition
        {
            get => selectedDamagePosition;
            set
            {
                // Each selection change recomputes whether the add button is enabled, so the
                // button follows the three required choices.
                Set(ref selectedDamagePosition, value);
                AddDamageEnabled = CanAddDamage();
            }
        }

        public SegmentedControlItem SelectedDamageSide
        {
            get => selectedDamageSide;
            set
            {
                Set(ref selectedDamageSide, value);
                AddDamageEnabled = CanAddDamage();
            }
        }

        public DamageType SelectedDamageType
        {
            get => selectedDamageType;
            set
            {
                Set(ref selectedDamageType, value);
                AddDamageEnabled = CanAddDamage();
            }
        }

        public ICommand YesCommand => new RelayCommand(async () => await RunSafetySync(Yes, nameof(YesCommand)));
        #endregion

        public void Action()
        {
            OnDamageCheckSuccess?.Invoke();
        }

        /// <summary>
        /// Toggle display of damage report summary or of damage declaration form.
        /// </summary>
        public void AddDamage()
        {
            // The summary and declaration views are always shown one at a time, so the current
            // summary flag decides the direction: summary shown means open a fresh form, otherwise
            // the filled form is saved and the summary is shown.
            bool toggle = IsDamageReportSummaryDisplayed;
            IsDamageDeclarationDisplayed = toggle;
            IsDamageReportSummaryDisplayed = !toggle;

            if (toggle)
            {
                ResetDamageDeclarationForm();
            }
            else
            {
                // Each selection is mapped by display text or value back to its check-in enum,
                // then cast to the entity enum, so both enums must keep the same underlying
                // numbers for the same meaning.
                VehicleDamage newDamage = new VehicleDamage
                {
                    Side = (Entities.DamageSide)CheckInDamageSide.FromText(SelectedDamageSide.Name).Value,
                    Position = (Entities.DamagePosition)CheckInDamagePosition.FromText(SelectedDamagePosition.Name).Value,
                    Kind = (Entities.DamageKind)CheckInDamageType.FromValue(SelectedDamageType.Value).Value,
                    Comment = DamageComment
                };

                // The photo is held as a base64 string; an empty or null string leaves Photo
                // unset, while a string that is not valid base64 makes FromBase64String throw.
                if (!string.IsNullOrEmpty(DamagePhoto))
                {
                    newDamage.Photo = Convert.FromBase64String(DamagePhoto);
                }

                DamageList.Add(newDamage);
            }
        }

        /// <summary>
        /// Checks if damage can be added to the list.
        /// </summary>
        /// <returns>True if a new damage can be added otherwise false.</returns>
        public bool CanAddDamage()
        {
            // A damage needs a position, a side and a type; comment and photo are optional.
            return SelectedDamagePosition != null && SelectedDamageSide != null && SelectedDamageType != null;
        }


        /// <summary>
        /// Cancel the process of adding new damage to the damage report.
        /// </summary>
        public void Cancel()
        {
            // Leaves the form fields as they are; they are cleared the next time the form is
            // opened through AddDamage.
            IsDamageDeclarationDisplayed = false;
            IsDamageReportSummaryDisplayed = true;
        }

        public override void CleanViewModel()
        {
            base.CleanViewModel();

            // Setting these through the properties also recomputes AddDamageEnabled.
            SelectedDamagePosition = null;
            SelectedDamageSide = null;
            DamageTypeItems = null;
            DamageList = null;
            DamagePhoto = null;
            DamageComment = null;
        }

        public async Task DeleteDamage(VehicleDamage damage)
        {
            // Removing an item not in the list does nothing; the call throws if DamageList is
            // null, as after CleanViewModel.
            await RunSafetySync(() => DamageList.Remove(damage), nameof(DeleteDamage));
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // A parameter that is not an Intervention leaves Intervention null, and No would then
            // fail when it reads its Id.
            Intervention = parameter as Intervention;

            IsDamageReportDisplayed = false;

            IsDamageDeclarationDisplayed = false;
            IsDamageReportSummaryDisplayed = false;

            // A new list for every initialization, so damages from a previous check-in are not
            // carried over.
            DamageList = new ObservableCollection<VehicleDamage>();

            DisplayType = InterventionValidationDisplayType.ButtonOnly;
            ButtonType = InterventionValidationButtonType.YesNo;

            Title = "CheckIn_Title_CheckDamage";
            Content = "CheckIn_Content_DamageCheckStep_CheckDamage";
        }

        public async Task No()
        {
            IsDamageReportDisplayed = false;
            // Damages are sent to the report only when at least one was recorded; with an empty
            // list the vehicle sheet is still updated and the report still closed.
            if (DamageList.Count > 0)
            {
                DisplayType = InterventionValidationDisplayType.Text;

                await damageDataAccess.AddDamageToDamageReport(Intervention.Id, DamageList.ToList());
            }

            DisplayType = InterventionValidationDisplayType.Text;

            // The vehicle sheet is updated before the report status is set to Done; if
            // UpdateVehicleSheet throws, the status call and the switch to the completed screen do
            // not run.
            await UpdateVehicleSheet();
            await DamageReportDataAccess.SetStatus(Intervention.Id, Entities.StatusDamageReport.Done);

            DisplayType = InterventionValidationDisplayType.ButtonOnly;
            ButtonType = InterventionValidationButtonType.Ok;

            Title = "CheckIn_Title_CheckInCompleted";
            Content = "CheckIn_Content_DamageCheckStep_CheckInCompleted";

            ActionButtonText = "CheckIn_Action_Ok";
        }

        public void Yes()
        {
            // Starts disabled because InitDamageTypeItems clears the type selection and no side or
            // position has been picked yet.
            AddDamageEnabled = false;
            
            InitDamagePositionItems();
            InitDamageSideItems();
            InitDamageTypeItems();

            // Opens straight on the declaration form, so the first damage can be entered without
            // going through the summary.
            IsDamageReportDisplayed = true;
            IsDamageDeclarationDisplayed = true;
        }

        private void InitDamagePositionItems()
        {
            DamagePositionItems = new ObservableCollection<SegmentedControlItem>
            {
                new SegmentedControlItem { Name = CheckInDamagePosition.Front.Text },
                new SegmentedControlItem { Name = CheckInDamagePosition.Middle.Text },
                new SegmentedControlItem { Name = CheckInDamagePosition.Back.Text }
            };
        }

        private void InitDamageSideItems()
        {
            DamageSideItems = new ObservableCollection<SegmentedControlItem>
            {
                new SegmentedControlItem { Name = CheckInDamageSide.Right.Text },
                new SegmentedControlItem { Name = CheckInDamageSide.Left.Text },
            };
        }

        private void InitDamageTypeItems()
        {
            DamageTypeItems = new ObservableCollection<DamageType>();
            // One entry per check-in damage type, keeping its text for display and its value for
            // mapping back in AddDamage.
            CheckInDamageType.GetValues().Keys.ToList()
                .ForEach((d) => DamageTypeItems.Add(new DamageType
                {
                    Title = d.Text,
                    Value = d.Value
                }));

            // The old selection would not belong to the newly built list, so it is cleared.
            SelectedDamageType = null;
        }

        private void ResetDamageDeclarationForm()
        {
            SelectedDamagePosition = null;
            SelectedDamageSide = null;
            InitDamageTypeItems();
            // Empty strings rather than null; AddDamage treats both the same for the photo.
            DamagePhoto = string.Empty;
            DamageComment = string.Empty;
        }

        private async Task UpdateVehicleSheet()
        {
            KeyValuePair<bool, Intervention> result = await validationInterventionDataAccess.SetVehicleSheet(Intervention.Id);

            // The intervention is refreshed from the returned value, if any, even when the
            // operation reports failure, and only then is the failure raised, so local state
            // matches the server before the exception propagates.
            if (result.Value != null)
            {
                Intervention.Status = result.Value.Status;
                if (Intervention.Type == Entities.InterventionType.Sav)
                {
                    // A missing NeedInterventionValidation value counts as true, so the
                    // end-of-validation date is copied only when the flag is explicitly false.
                    DoSavNeedInterventionValidation = Intervention.NeedInterventionValidation.HasValue ? (bool)Intervention.NeedInterventionValidation : true;
                    if (!DoSavNeedInterventionValidation)
                    {
                        Intervention.EndValidationInterventionDate = result.Value.EndValidationInterventionDate;
                    }
                }
                UpdateIntervention(Intervention);
            }

            if (!result.Key)
            {
                throw new Exception();
            }
        }

        public delegate void DamageCheckSuccessDelegate();
    }
}
