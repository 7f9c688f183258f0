/*
 * Hosts one child view model at a time in CurrentViewModel and switches it between the
 * intervention step view and the check-in, material modification and validation flows.
 * InitializeAsync installs the check-in and validation handlers on the step view model, so it must
 * run before those step actions can do anything. Each child flow is resolved from
 * Startup.ServiceProvider when it starts and reports back through callbacks. Those callbacks store
 * the returned intervention, forward it through OnUpdateIntervention and usually return to the
 * step view, sometimes followed by a closing popin.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.Helper;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GalaSoft.MvvmLight;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    public class DetailContentViewModel : BaseViewModel
    {
        #region DefineDelegate

        /// <summary>
        /// Signature for handing an updated intervention to whoever owns this view model, so it can
        /// refresh its own copy.
        /// </summary>
        public delegate void OnUpdateInterventionDelegate(Intervention intervention);

        #endregion

        #region Define

        /// <summary>
        /// The child shown by the view; it is set through Set so bound views are notified and
        /// switch content.
        /// </summary>
        private BaseViewModel currentViewModel;
        /// <summary>
        /// Injected once and reused: every flow returns to this same instance and reinitializes it
        /// with the latest intervention.
        /// </summary>
        private DetailInterventionStepViewModel detailInterventionStepViewModel;
        private Intervention intervention;
        private IPopinNavigationService popinNavigationService;

        #endregion

        #region Constructor

        public DetailContentViewModel(INavigationService navigationService, IPopinNavigationService popinNavigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess, DetailInterventionStepViewModel detailInterventionStepViewModel)
         : base(navigationService, settingsService, informationDataAccess)
        {
            this.popinNavigationService = popinNavigationService;
            this.detailInterventionStepViewModel = detailInterventionStepViewModel;
        }

        public BaseViewModel CurrentViewModel { get => currentViewModel; set => Set(ref currentViewModel, value); }
        public Intervention Intervention { get => intervention; set => Set(ref intervention, value); }

        #endregion

        /// <summary>
        /// Always invoked with ?. so leaving it unset only skips propagation.
        /// </summary>
        public OnUpdateInterventionDelegate OnUpdateIntervention { get; set; }

        #region Override

        public override void Cleanup()
        {
        }

        public override void CleanViewModel()
        {
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            // The as cast gives a null Intervention when the parameter is not an Intervention, and
            // the step view model is then initialized with null.
            Intervention = parameter as Intervention;
            // The handlers are attached before the step view model is initialized, so actions it
            // raises during or after initialization find them in place.
            InitCheckInAction();
            InitInterventionValidationAction();
            CurrentViewModel = detailInterventionStepViewModel;
            await CurrentViewModel.InitializeAsync(Intervention);
        }

        #endregion

        #region PopinsPage

        #region EndCheckinError

        /// <summary>
        /// Both the check-in OnError and OnPopinSuccess callbacks land here: adopt the returned
        /// intervention, propagate it, return to the step view, then show the end-with-error popin.
        /// </summary>
        private async Task AbortCheckIn(Intervention intervention)
        {
            this.Intervention = intervention;
            OnUpdateIntervention?.Invoke(intervention);
            CurrentViewModel = detailInterventionStepViewModel;
            await CurrentViewModel.InitializeAsync(intervention);

            // Arguments are a command and its label key twice, then the title key, content key and
            // alignment; here the second command and its label are null and empty.
            await popinNavigationService.PushAsync(EndCheckinErrorCloseCommand,
                                               "Popin_CloseButton",
                                               null,
                                               "",
                                               "CheckIn_EndWithError_PopinTitle",
                                               "CheckIn_EndWithError_PopinContent",
                                               "Center");
        }

        #endregion

        #region Checkin

        private Task CheckInAction(Intervention intervention)
        {
            // Handlers are reassigned on the resolved instance each time check-in starts,
            // replacing any set on it by an earlier run.
            CurrentViewModel = (CheckInViewModel)Startup.ServiceProvider.GetService(typeof(CheckInViewModel));
            ((CheckInViewModel)CurrentViewModel).OnCheckInSuccess = async (Intervention localIntervention) =>
            {
                // Update le Detail pour le (retour)
                this.Intervention = localIntervention;
                // On passe au niveau supérieur pour update
                OnUpdateIntervention?.Invoke(localIntervention);

                // On démarre l'intervention, on retourne sur le detail
                CurrentViewModel = detailInterventionStepViewModel;
                await CurrentViewModel.InitializeAsync(localIntervention);

                // After returning to the step view, a Disassembly intervention always gets the
                // uninstall success popin; SAV gets one only when no validation is needed.
                if (localIntervention.Type == Entities.InterventionType.Disassembly)
                {
                    // Pop-in de fin
                    await popinNavigationService.PushAsync(SuccessfulInterventionClose,
                                                           "Popin_CloseButton",
                                                           null,
                                                           "",
                                                           "SuccessfulUninstallIntervention_PopinTitle",
                                                           "SuccessfulUninstallIntervention_PopinContent",
                                                           "Center");
                }
                else if (this.Intervention.Type == Entities.InterventionType.SAV)
                {
                    // A null NeedInterventionValidation counts as true, so no closing popin is
                    // shown and the SAV intervention is left for the validation flow.
                    DoSavNeedInterventionValidation = Intervention.NeedInterventionValidation ?? true;
                    if (!DoSavNeedInterventionValidation)
                    {
                        // Pop-in de fin
                        await popinNavigationService.PushAsync(SuccessfulInterventionClose,
                                                               "Popin_CloseButton",
                                                               null,
                                                               "",
                                                               "SuccessfulSAVntervention_PopinTitle",
                                                               "SuccessfulSAVntervention_PopinContent",
                                                               "Center");
                    }
                }
            };

            ((CheckInViewModel)CurrentViewModel).OnUpdateIntervention = (Intervention localIntervention) =>
            {
                // Update-only callback: the stored and forwarded intervention change, but the
                // displayed child does not.
                this.Intervention = localIntervention;
                OnUpdateIntervention?.Invoke(localIntervention);
            };

            ((CheckInViewModel)CurrentViewModel).OnError = async (object obj) =>
            {
                await AbortCheckIn(obj as Intervention);
            };

            ((CheckInViewModel)CurrentViewModel).OnPopinSuccess = async (object obj) =>
            {
                await AbortCheckIn(obj as Intervention);
            };

            // The child's initialization task is returned unawaited; callers await it.
            return CurrentViewModel.InitializeAsync(intervention);
        }

        private void InitCheckInAction()
        {
            // The Done check reads this view model's Intervention, not the argument passed by the
            // step view model.
            detailInterventionStepViewModel.OnCheckIn = async (Intervention intervention) =>
            {
                // On affiche un message de validation parceque l'intervention est déjà terminée.
                if (Intervention.Status == Entities.InterventionStatus.Done)
                {
                    // For a finished intervention the user must confirm: Cancel does nothing,
                    // while the validate button runs CheckInValidateCommand, which then starts
                    // check-in anyway.
                    await popinNavigationService.PushAsync(CheckInCancelCommand,
                                              "Application_Cancel",
                                              CheckInValidateCommand,
                                              "InterventionValidation_Action_Validate",
                                              "CheckIn_InterventionDone_Popin_Title",
                                              "CheckIn_InterventionDone_Popin_Content",
                                              "Start");
                }
                else
                {
                    // Not Done, so check-in starts straight away with the intervention the step
                    // view model passed.
                    await CheckInAction(intervention);
                }
            };
        }

        #endregion

        #region InterventionValidation

        /// <summary>
        /// Reached only from the material modification success callback, so validation always
        /// follows material modification.
        /// </summary>
        private async Task InitializeValidationIntervention()
        {
            CurrentViewModel = (InterventionValidationViewModel)Startup.ServiceProvider.GetService(typeof(InterventionValidationViewModel));
            ((InterventionValidationViewModel)CurrentViewModel).OnInterventionValidationSuccess = async (Intervention intervention) =>
            {
                // Update le Detail pour le (retour)
                this.Intervention = intervention;
                // On passe au niveau supérieur pour update
                OnUpdateIntervention?.Invoke(intervention);
                // On retourne sur le detail.
                CurrentViewModel = detailInterventionStepViewModel;
                await CurrentViewModel.InitializeAsync(intervention);

                // Pop-in de fin
                await popinNavigationService.PushAsync(SuccessfulInterventionClose,
                                                       "Popin_CloseButton",
                                                       null,
                                                       "",
                                                       "SuccessfulIntervention_PopinTitle",
                                                       "SuccessfulIntervention_PopinContent",
                                                       "Start");
            };

            ((InterventionValidationViewModel)CurrentViewModel).OnPopinSuccess = async (object intervention) =>
            {
                // The as cast yields null for any payload that is not an Intervention, and that
                // null is stored and forwarded.
                this.Intervention = intervention as Intervention;
                OnUpdateIntervention?.Invoke(intervention as Intervention);

                // Retour au Detail
                CurrentViewModel = detailInterventionStepViewModel;
                // The raw object payload, not the cast value, is passed to the step view model's
                // initialization.
                await CurrentViewModel.InitializeAsync(intervention);
            };

            ((InterventionValidationViewModel)CurrentViewModel).OnUpdateIntervention = (Intervention intervention) =>
            {
                Intervention = intervention;
                OnUpdateIntervention?.Invoke(intervention);
            };

            // Uses Intervention, which the material modification callback assigned just before
            // calling this method.
            await CurrentViewModel.InitializeAsync(Intervention);
        }

        private void InitInterventionValidationAction()
        {
            detailInterventionStepViewModel.OnInterventionValidation = async (Intervention intervention) =>
            {
                string requirements = string.Empty;
                // Picks the requirement text key by vehicle mode; for example CherryPicker gives
                // the _CherryPicker key, while Pickup and any unlisted mode share the base key.
                switch (intervention.VehicleMode)
                {
                    case VehicleMode.CherryPicker:
                        requirements = "InterventionValidation_RequirementPopin_Content_CherryPicker";
                        break;

                    case VehicleMode.Pickup:
                        requirements = "InterventionValidation_RequirementPopin_Content";
                        break;

                    case VehicleMode.EFleet:
                        requirements = "InterventionValidation_RequirementPopin_Content_EFleet";
                        break;

                    default:
                        requirements = "InterventionValidation_RequirementPopin_Content";
                        break;
                }

                // The popin push runs through the base RunSafetyAsync with this method's name as
                // its label.
                await RunSafetyAsync(async () =>
                {

                    // Next runs RequirementValidateCommand, which opens material modification;
                    // Cancel leaves the current view unchanged.
                    await popinNavigationService.PushAsync(RequirementCancelCommand,
                                              "Application_Cancel",
                                              RequirementValidateCommand,
                                              "InterventionValidation_Action_Next",
                                              "InterventionValidation_RequirementPopin_Title",
                                              requirements,
                                              "Start");
                }, "InitInterventionValidationAction");
            };
        }

        #endregion

        #region Command


        /// <summary>
        /// Each command is an expression-bodied property, so every read builds a new AsyncCommand
        /// and each popin gets its own instance.
        /// </summary>
        ICommand CheckInCancelCommand =>
            new AsyncCommand(() =>
            {
                // Cancel performs no work in this view model; the current view stays on the step
                // view.
                return Task.CompletedTask;
            });

        ICommand CheckInValidateCommand =>
            new AsyncCommand(async () =>
            {
                // On atteri sur le CheckIn pour demarrer l'intervention
                await CheckInAction(Intervention);
                await popinNavigationService.PopinNavigateBackAsync();
            });

        ICommand EndCheckinErrorCloseCommand =>
            new AsyncCommand(() =>
            {
                return Task.CompletedTask;
            });

        ICommand RequirementCancelCommand =>
                new AsyncCommand(() =>
                {
                    return Task.CompletedTask;
                });

        ICommand RequirementValidateCommand =>
                new AsyncCommand(async () =>
                {
                    // Here the order is reversed: the popin is closed first, then the view
                    // switches to material modification.
                    await popinNavigationService.PopinNavigateBackAsync();

                    // On passe au miveau supérieur pour le ValidationView
                    CurrentViewModel = (MaterialModificationViewModel)Startup.ServiceProvider.GetService(typeof(MaterialModificationViewModel));
                    ((MaterialModificationViewModel)CurrentViewModel).OnMaterialModificationSuccess = async (Intervention intervention) =>
                    {
                        this.Intervention = intervention;
                        OnUpdateIntervention?.Invoke(intervention);

                        // Success chains into the validation flow instead of returning to the step
                        // view.
                        await InitializeValidationIntervention();
                    };
                    ((MaterialModificationViewModel)CurrentViewModel).OnPopinSuccess = async (object intervention) =>
                    {
                        this.Intervention = intervention as Intervention;
                        OnUpdateIntervention?.Invoke(intervention as Intervention);

                        // A popin success from material modification abandons the chain and
                        // returns to the step view.
                        CurrentViewModel = detailInterventionStepViewModel;
                        await CurrentViewModel.InitializeAsync(intervention);
                    };
                    ((MaterialModificationViewModel)CurrentViewModel).OnUpdateIntervention = (Intervention intervention) =>
                    {
                        Intervention = intervention;
                        OnUpdateIntervention?.Invoke(intervention);
                    };
                    // Started with the current Intervention, which may have been updated by
                    // earlier callbacks.
                    await CurrentViewModel.InitializeAsync(Intervention);
                });

        /// <summary>
        /// No-op close action shared by every success popin; the view is already back on the step
        /// view when these popins appear.
        /// </summary>
        ICommand SuccessfulInterventionClose =>
            new AsyncCommand(() =>
            {
                return Task.CompletedTask;
            });


        #endregion

        #endregion
    }
}
