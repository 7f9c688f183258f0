/*
 * Runs the device modification by switching CurrentProcessStep between three injected step view
 * models and linking their callbacks to each other. InitializeAsync starts a fresh list of added
 * devices, wires every callback, then shows the start step with the intervention. The start step's
 * yes callback opens the device form; validating the form adds the device and shows the list step
 * with the intervention and that collection; the list's no callback reopens the form. The list's
 * yes callback and the start step's no callback end the flow through
 * OnMaterialModificationSuccess. Intervention updates from the steps are kept here and passed on
 * through OnUpdateIntervention, and a separate abort popin sends the typed comment to the server.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GARNODOR.Mobile.View.ViewModel.MaterialModification;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    /// <summary>
    /// Runs the modification of the intervention's devices before its validation: the start
    /// question, then a form for each new device and the list of those added, until they are saved.
    /// Answering no to the start question goes straight on to the validation.
    /// </summary>
    public class MaterialModificationViewModel : BaseViewModel
    {
        #region Declaration

        /// <summary>
        /// The step shown by the view. DisplayProcessStep sets it and initializes the step, while
        /// CleanViewModel and the form's cancel path set it back to the start step without
        /// initializing it again.
        /// </summary>
        private BaseProcessStep currentProcessStep;
        private Intervention intervention;
        private readonly ListMaterialModificationStep listMaterialModificationStep;
        private readonly MaterialModificationStep materialModificationStep;
        /// <summary>
        /// The devices added during this modification, kept across the form and the list.
        /// </summary>
        private ObservableCollection<InterventionMaterial> newInterventionMaterials;
        private readonly IPopinNavigationService popinNavigationService;
        private readonly StartMaterialModificationStep startMaterialModificationStep;
        private readonly IValidationInterventionDataAccess validationInterventionDataAccess;

        #endregion Declaration

        #region Constructor

        /// <summary>
        /// The steps are injected once and kept across runs, so InitializeAsync reassigns their
        /// callbacks each time; plain assignment replaces the previous handlers instead of adding
        /// to them.
        /// </summary>
        public MaterialModificationViewModel(
            INavigationService navigationService,
            IPopinNavigationService popinNavigationService,
            ISettingsService settingsService,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IInformationDataAccess informationDataAccess,
            StartMaterialModificationStep startMaterialModificationStep,
            MaterialModificationStep materialModificationStep,
            ListMaterialModificationStep listMaterialModificationStep)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.popinNavigationService = popinNavigationService;
            this.validationInterventionDataAccess = validationInterventionDataAccess;
            this.startMaterialModificationStep = startMaterialModificationStep;
            this.materialModificationStep = materialModificationStep;
            this.listMaterialModificationStep = listMaterialModificationStep;
        }

        #endregion Constructor

        #region Property

        public BaseProcessStep CurrentProcessStep
        {
            get => currentProcessStep;
            set => Set(ref currentProcessStep, value);
        }

        public Intervention Intervention
        {
            get => intervention;
            set => Set(ref intervention, value);
        }

        /// <summary>
        /// Both callbacks are invoked with ?., so nothing happens while the owner has not set them.
        /// </summary>
        public OnMaterialModificationSuccessDelegate OnMaterialModificationSuccess { get; set; }

        public OnUpdateInterventionDelegate OnUpdateIntervention { get; set; }

        /// <summary>
        /// Cancel only closes the popin.
        /// </summary>
        private IAsyncCommand AbortInterventionCancelCommand =>
            new AsyncCommand(() => Task.CompletedTask);

        /// <summary>
        /// Aborts the intervention with the comment typed in the popin, as the validation does.
        /// </summary>
        private IAsyncCommand AbortInterventionValidateCommand =>
            new AsyncCommand(async () =>
            {
                PopinGenericViewModel popin = popinNavigationService.GetCurrentPopinViewModel() as PopinGenericViewModel;

                Intervention.Comment = popin.EntryContent;
                // The pair's Key tells whether the abort succeeded and its Value carries the
                // intervention returned by the server; only its status is copied, and only when a
                // value came back.
                KeyValuePair<bool, Intervention> response = await validationInterventionDataAccess.AbortIntervention(Intervention.Id,
                                                                       Intervention.Comment);

                if (response.Value != null)
                {
                    Intervention.Status = response.Value.Status;
                }

                // The popin is closed before either callback runs, whatever the result.
                await popinNavigationService.PopAsync();

                // A false Key goes to OnPopinError even when a status was copied above.
                if (response.Key)
                {
                    if (OnPopinSuccess != null)
                    {
                        await OnPopinSuccess(Intervention);
                    }
                }
                else if (OnPopinError != null)
                {
                    await OnPopinError(Intervention);
                }
            }, AbortInterventionValidateCommandCanExecute);

        #endregion Property

        #region Methods

        /// <summary>
        /// Puts the start step back as the current one before cleaning each step, so the next
        /// display begins with the start question.
        /// </summary>
        public override void CleanViewModel()
        {
            CurrentProcessStep = startMaterialModificationStep;

            startMaterialModificationStep.CleanViewModel();
            materialModificationStep.CleanViewModel();
            listMaterialModificationStep.CleanViewModel();

            Cleanup();
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            Intervention = parameter as Intervention;
            // A new collection for each run, so devices added in an earlier modification are not
            // carried into this one.
            newInterventionMaterials = new ObservableCollection<InterventionMaterial>();

            // Callbacks are wired before the first step starts, as that step reports the
            // prepared intervention during its own initialization.
            InitStartMaterialModificationStep();
            InitMaterialModificationStep();
            InitListMaterialModificationStep();

            await DisplayProcessStep(startMaterialModificationStep, Intervention);
        }

        /// <summary>
        /// Replaces the stored intervention with the one given, whose current comment pre-fills the
        /// popin entry.
        /// </summary>
        public async Task ShowAbortInterventionPopin(Intervention intervention)
        {
            this.Intervention = intervention;

            // Trace dans App Center
            Analytics.TrackEvent($"Open AbortIntervention pop in", new Dictionary<string, string>(){
                { "Erreur", Intervention.Comment }
            });

            await this.popinNavigationService.PushAsync(this.AbortInterventionCancelCommand,
                                                        "Application_Cancel",
                                                        this.AbortInterventionValidateCommand,
                                                        "Application_Validate",
                                                        "InterventionValidation_AbortInterventionPopin_Title",
                                                        "InterventionValidation_AbortInterventionPopin_Content",
                                                        "Center",
                                                        "InterventionValidation_Input_Comment",
                                                        this.Intervention.Comment,
                                                        "",
                                                        "",
                                                        true);
        }

        /// <summary>
        /// A comment made only of spaces counts as missing.
        /// </summary>
        private bool AbortInterventionValidateCommandCanExecute()
        {
            // Each time CanExecute is asked, the typed text is written into Intervention.Comment,
            // so the comment follows the entry even if the popin is then cancelled; with no
            // generic popin open the stored comment is checked as it is. For example "   " gives
            // false and "lost keys" gives true.
            PopinGenericViewModel popin = popinNavigationService.GetCurrentPopinViewModel() as PopinGenericViewModel;

            if (popin != null)
            {
                Intervention.Comment = popin.EntryContent;
            }

            return !string.IsNullOrWhiteSpace(Intervention.Comment);
        }

        private async Task DisplayProcessStep(BaseProcessStep step, object parameter)
        {
            // The step is made current before its InitializeAsync runs, so callbacks that step
            // raises during initialization already find it displayed.
            CurrentProcessStep = step;
            await CurrentProcessStep.InitializeAsync(parameter);
        }

        private Task DisplayListMaterialModificationStep()
        {
            // The list step receives the intervention and the collection of added devices together
            // in one Tuple parameter.
            return DisplayProcessStep(listMaterialModificationStep, new Tuple<Intervention, ObservableCollection<InterventionMaterial>>(Intervention, newInterventionMaterials));
        }

        private void InitListMaterialModificationStep()
        {
            listMaterialModificationStep.OnListMaterialModificationYesSuccess = intervention => OnMaterialModificationSuccess?.Invoke(intervention);
            // The form is opened with the Intervention property, so it gets the latest version
            // stored by UpdateIntervention.
            listMaterialModificationStep.OnListMaterialModificationNoSuccess = async () => await DisplayProcessStep(materialModificationStep, Intervention);
            listMaterialModificationStep.OnInterventionUpdate = UpdateIntervention;
        }

        private void InitMaterialModificationStep()
        {
            materialModificationStep.OnMaterialModificationValidate = async (interventionMaterial) =>
            {
                // Each validation appends one device, with no check against earlier entries,
                // before the list is shown.
                newInterventionMaterials.Add(interventionMaterial);
                await DisplayListMaterialModificationStep();
            };
            // Without any device added there is no list to go back to, so the start question is
            // shown again as it was left.
            materialModificationStep.OnMaterialModificationCancel = async () =>
            {
                if (newInterventionMaterials.Count > 0)
                {
                    await DisplayListMaterialModificationStep();
                }
                else
                {
                    // Set directly, without InitializeAsync, so the start step keeps the state it
                    // had when left.
                    CurrentProcessStep = startMaterialModificationStep;
                }
            };
        }

        private void InitStartMaterialModificationStep()
        {
            // Yes opens the form for a first device; no ends the modification at once with the
            // current intervention.
            startMaterialModificationStep.OnStartMaterialModificationYesSuccess = async () => await DisplayProcessStep(materialModificationStep, Intervention);
            startMaterialModificationStep.OnStartMaterialModificationNoSuccess = () => OnMaterialModificationSuccess?.Invoke(Intervention);
            startMaterialModificationStep.OnInterventionUpdate = UpdateIntervention;
        }

        private void UpdateIntervention(Intervention intervention)
        {
            // Stored first, so later steps and the abort popin work on the newest intervention
            // before the owner hears of it.
            Intervention = intervention;
            OnUpdateIntervention?.Invoke(intervention);
        }

        #endregion Methods

        #region Delegate

        public delegate void OnMaterialModificationSuccessDelegate(Intervention intervention);

        public delegate void OnUpdateInterventionDelegate(Intervention intervention);

        #endregion Delegate
    }
}
