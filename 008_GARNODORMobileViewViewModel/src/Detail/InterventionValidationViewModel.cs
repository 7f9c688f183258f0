/*
 * Runs a vehicle intervention validation as a chain of step view models and shows the active step
 * through CurrentStep. InitializeAsync takes the Intervention and picks a chain from its
 * VehicleMode. It then starts the first step with that intervention and a new, empty history
 * collection. Each step's success callback displays the next step, and the close step's success is
 * reported to the owner. Every interrupt callback opens an abort popin, whose validate command
 * sends the comment to the data access layer. InitializeAsync must run before any step callback
 * can fire, and Cleanup returns the wizard to its start step.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.Model.Popin;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GARNODOR.Mobile.View.ViewModel.InterventionValidationStep;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    /// <summary>
    /// Each Init method assigns callbacks only on the steps of its own chain and leaves the other
    /// steps as they were.
    /// </summary>
    public class InterventionValidationViewModel : BaseViewModel
    {
        #region Properties

        #region Attributs

        /// <summary>
        /// Injected step instances, one per stage, kept for the life of this view model and shared
        /// by all three chains.
        /// </summary>
        private AccessToVehicleStep accessToVehicleStep;
        private CheckCanFunctionalityStep checkCanFunctionalityStep;
        private CheckKitEasyWayFunctionalityStep checkKitEasyWayFunctionalityStep;
        private CheckStartVehicleStep checkStartVehicleStep;
        private CheckStopKeyFunctionalityStep checkStopKeyFunctionalityStep;
        private CloseInterventionValidationStep closeInterventionValidationStep;
        /// <summary>
        /// Step currently shown. It is set by InitializeAsync, by each DisplayNextStep overload, by
        /// DisplayLastStep and by Cleanup.
        /// </summary>
        private BaseInterventionValidationStep currentStep;
        /// <summary>
        /// Intervention being validated. It is replaced by InitializeAsync, by the start step's
        /// update callback and by ShowAbortInterventionPopin. The abort popin commands edit its
        /// Comment and Status in place.
        /// </summary>
        private Intervention intervention;
        /// <summary>
        /// Used to push the abort popin, read its entry text and pop it again.
        /// </summary>
        private IPopinNavigationService popinNavigationService;
        private ResetVehicleStep resetVehicleStep;
        private StartBookingStep startBookingStep;
        private StartInterventionValidationStep startInterventionValidationStep;
        private VerificationApcStep verificationApcStep;
        /// <summary>
        /// Sends the abort request. Its result pairs a success flag with the updated intervention.
        /// </summary>
        private IValidationInterventionDataAccess validationInterventionDataAccess;

        #endregion

        #region Accesseurs

        #region AccessToVehicleStep

        public AccessToVehicleStep AccessToVehicleStep
        {
            get => accessToVehicleStep;
            set => Set(ref accessToVehicleStep, value);
        }

        #endregion

        #region CheckCanFunctionalityStep

        public CheckCanFunctionalityStep CheckCanFunctionalityStep
        {
            get => checkCanFunctionalityStep;
            set => Set(ref checkCanFunctionalityStep, value);
        }

        #endregion

        #region CheckKitEasyWayFunctionalityStep

        public CheckKitEasyWayFunctionalityStep CheckKitEasyWayFunctionalityStep
        {
            get => checkKitEasyWayFunctionalityStep;
            set => Set(ref checkKitEasyWayFunctionalityStep, value);
        }

        #endregion

        #region CheckStartVehicleStep

        public CheckStartVehicleStep CheckStartVehicleStep
        {
            get => checkStartVehicleStep;
            set => Set(ref checkStartVehicleStep, value);
        }

        #endregion

        #region CheckStopKeyFunctionalityStep

        public CheckStopKeyFunctionalityStep CheckStopKeyFunctionalityStep
        {
            get => checkStopKeyFunctionalityStep;
            set => Set(ref checkStopKeyFunctionalityStep, value);
        }

        #endregion

        #region CloseInterventionValidationStep

        public CloseInterventionValidationStep CloseInterventionValidationStep
        {
            get => closeInterventionValidationStep;
            set => Set(ref closeInterventionValidationStep, value);
        }

        #endregion

        #region CurrentStep

        /// <summary>
        /// Changed through Set like the other properties, so the view can follow whichever step the
        /// wizard moves to.
        /// </summary>
        public BaseInterventionValidationStep CurrentStep
        {
            get => currentStep;
            set => Set(ref currentStep, value);
        }

        #endregion

        #region Intervention

        /// <summary>
        /// Read by the abort popin commands, which expect it to be set before the popin opens.
        /// </summary>
        public Intervention Intervention
        {
            get => intervention;
            set => Set(ref intervention, value);
        }

        #endregion

        #region OnUpdateIntervention

        /// <summary>
        /// Raised with the new intervention when the start step reports an update, after
        /// Intervention has already been replaced. It is skipped when no handler is set.
        /// </summary>
        public delegate void OnUpdateInterventionDelegate(Intervention intervention);

        public OnUpdateInterventionDelegate OnUpdateIntervention { get; set; }

        #endregion

        #region OnInterventionValidationSuccess

        /// <summary>
        /// Raised with the intervention carried in the close step's success tuple. This is how the
        /// owner learns that the whole validation finished.
        /// </summary>
        public delegate void OnInterventionValidationSuccessDelegate(Intervention intervention);

        public OnInterventionValidationSuccessDelegate OnInterventionValidationSuccess { get; set; }

        #endregion

        #region ResetVehicleStep

        public ResetVehicleStep ResetVehicleStep
        {
            get => resetVehicleStep;
            set => Set(ref resetVehicleStep, value);
        }

        #endregion

        #region StartBookingStep

        public StartBookingStep StartBookingStep
        {
            get => startBookingStep;
            set => Set(ref startBookingStep, value);
        }

        #endregion

        #region StartInterventionValidationStep

        public StartInterventionValidationStep StartInterventionValidationStep
        {
            get => startInterventionValidationStep;
            set => Set(ref startInterventionValidationStep, value);
        }

        #endregion

        #region VerificationApcStep

        public VerificationApcStep VerificationApcStep
        {
            get => verificationApcStep;
            set => Set(ref verificationApcStep, value);
        }

        #endregion

        #endregion

        #region Commands

        /// <summary>
        /// Built anew on every read. The cancel action completes immediately and touches neither
        /// the intervention nor the data access layer.
        /// </summary>
        private IAsyncCommand AbortInterventionCancelCommand =>
            new AsyncCommand(() => Task.CompletedTask);

        /// <summary>
        /// Also built anew on every read. It is paired with
        /// AbortInterventionValidateCommandCanExecute, so validation is enabled only while a
        /// non-blank comment is present.
        /// </summary>
        private IAsyncCommand AbortInterventionValidateCommand =>
            new AsyncCommand(async () =>
            {
                // The popin is read again here instead of relying on the comment copied by the
                // can-execute check, so the latest entry text is the one sent.
                PopinGenericViewModel popin = popinNavigationService.GetCurrentPopinViewModel() as PopinGenericViewModel;

                Intervention.Comment = popin.EntryContent;
                // Key is the success flag used below. Value, when not null, carries the
                // intervention as returned by the data access layer.
                KeyValuePair<bool, Intervention> response = await validationInterventionDataAccess.AbortIntervention(Intervention.Id,
                                                                       Intervention.Comment);

                if (response.Value != null)
                {
                    // Only Status is copied back. Intervention stays the same instance, so
                    // anything bound to it keeps its reference.
                    Intervention.Status = response.Value.Status;
                }

                // The popin is closed before the outcome handlers run, whichever branch follows.
                await popinNavigationService.PopAsync();

                // Both branches pass this view model's Intervention, now holding the new comment
                // and, when one was returned, the new status.
                if (response.Key)
                {
                    await OnPopinSuccess?.Invoke(Intervention);
                }
                else
                {
                    await OnPopinError?.Invoke(Intervention);
                }
            }, AbortInterventionValidateCommandCanExecute);

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the data access layer, the popin service and every step. No callbacks are wired
        /// here; that waits for InitializeAsync, once the vehicle mode is known.
        /// </summary>
        public InterventionValidationViewModel(INavigationService navigationService,
                                               IPopinNavigationService popinNavigationService,
                                               ISettingsService settingsService,
                                               IValidationInterventionDataAccess validationInterventionDataAccess,
                                               IInformationDataAccess informationDataAccess,
                                               StartInterventionValidationStep startInterventionValidationStep,
                                               AccessToVehicleStep accessToVehicleStep,
                                               CheckCanFunctionalityStep checkCanFunctionalityStep,
                                               CheckKitEasyWayFunctionalityStep checkKitEasyWayFunctionalityStep,
                                               CheckStopKeyFunctionalityStep checkStopKeyFunctionalityStep,
                                               ResetVehicleStep resetVehicleStep,
                                               CloseInterventionValidationStep closeInterventionValidationStep,
                                               CheckStartVehicleStep checkStartVehicleStep,
                                               StartBookingStep startBookingStep,
                                               VerificationApcStep verificationApcStep)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.popinNavigationService = popinNavigationService;
            this.validationInterventionDataAccess = validationInterventionDataAccess;
            this.startInterventionValidationStep = startInterventionValidationStep;
            this.accessToVehicleStep = accessToVehicleStep;
            this.checkCanFunctionalityStep = checkCanFunctionalityStep;
            this.checkKitEasyWayFunctionalityStep = checkKitEasyWayFunctionalityStep;
            this.checkStopKeyFunctionalityStep = checkStopKeyFunctionalityStep;
            this.resetVehicleStep = resetVehicleStep;
            this.closeInterventionValidationStep = closeInterventionValidationStep;
            this.checkStartVehicleStep = checkStartVehicleStep;
            this.startBookingStep = startBookingStep;
            this.verificationApcStep = verificationApcStep;
        }

        #endregion

        #region Methods

        #region Override Methods

        /// <summary>
        /// Returns the wizard to its first step and drops the intervention reference from every
        /// step, including VerificationApcStep, which only the EFleet chain uses. Callbacks set by
        /// the Init methods stay in place until the next InitializeAsync reassigns them.
        /// </summary>
        public override void Cleanup()
        {
            this.CurrentStep = this.StartInterventionValidationStep;
            this.StartInterventionValidationStep.Intervention = null;
            this.AccessToVehicleStep.Intervention = null;
            this.CheckCanFunctionalityStep.Intervention = null;
            this.CheckKitEasyWayFunctionalityStep.Intervention = null;
            this.CheckStopKeyFunctionalityStep.Intervention = null;
            this.ResetVehicleStep.Intervention = null;
            this.CloseInterventionValidationStep.Intervention = null;
            this.CheckStartVehicleStep.Intervention = null;
            this.StartBookingStep.Intervention = null;
            this.VerificationApcStep.Intervention = null;
        }

        /// <summary>
        /// Does nothing; resetting step state is done by Cleanup.
        /// </summary>
        public override void CleanViewModel()
        {
            return;
        }

        /// <summary>
        /// The parameter is expected to be an Intervention. Its VehicleMode is read right away, so
        /// the chain is chosen from the data passed in.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            this.Intervention = parameter as Intervention;

            // CherryPicker runs Start, CheckStartVehicle, StartBooking, AccessToVehicle, CheckCan,
            // CheckStopKey, CheckKitEasyWay, ResetVehicle, then Close. EColibri is the same chain
            // without CheckStartVehicle. EFleet runs Start, VerificationApc, CheckCan, then Close.
            switch (this.Intervention.VehicleMode)
            {
                case Entities.VehicleMode.CherryPicker:
                    {
                        this.InitInterventionValidationStepCherryPicker();
                        break;
                    }
                case Entities.VehicleMode.EColibri:
                    {
                        this.InitInterventionValidationStepEColibri();
                        break;
                    }
                case Entities.VehicleMode.EFleet:
                    {
                        this.InitInterventionValidationStepEFleet();
                        break;
                    }
                // Any other vehicle mode falls back to the EColibri chain.
                default:
                    {
                        this.InitInterventionValidationStepEColibri();
                        break;
                    }
            }

            // Callbacks are wired before the first step starts, so any success or interrupt it
            // raises already has a target. The history collection starts empty here, and each
            // later step receives whatever tuple the previous step hands to its callback.
            this.CurrentStep = this.StartInterventionValidationStep;
            await this.CurrentStep.InitializeAsync(new Tuple<Intervention, ObservableCollection<HistoryItem>>(this.Intervention, new ObservableCollection<HistoryItem>()));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Target of every interrupt callback. The given intervention becomes this view model's
        /// Intervention, so both popin commands act on it.
        /// </summary>
        public async Task ShowAbortInterventionPopin(Intervention intervention)
        {
            // Trace dans App Center
            Analytics.TrackEvent($"Open AbortIntervention pop in", new Dictionary<string, string>(){
                { "Erreur", Intervention.Comment }
            });

            this.Intervention = intervention;
            // The two commands are read from their properties here, so each popin gets fresh
            // command objects. The intervention's current comment is passed in alongside the input
            // label key.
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
        /// Has a side effect: it copies the popin's entry text into Intervention.Comment whenever
        /// the current popin is a PopinGenericViewModel. For example, an entry of three spaces
        /// makes Comment whitespace and returns false, while "no key" returns true.
        /// </summary>
        private bool AbortInterventionValidateCommandCanExecute()
        {
            PopinGenericViewModel popin = popinNavigationService.GetCurrentPopinViewModel() as PopinGenericViewModel;

            // When no generic popin is current, the comment already stored on Intervention decides
            // the result.
            if (popin != null)
            {
                Intervention.Comment = popin.EntryContent;
            }

            return !string.IsNullOrWhiteSpace(Intervention.Comment);
        }

        /// <summary>
        /// Always moves to CloseInterventionValidationStep. It rebuilds the two-item tuple into a
        /// three-item one, whose bool tells the close step whether validation was interrupted;
        /// every chain in this class passes false.
        /// </summary>
        private async Task DisplayLastStep(Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParameter, bool isInterventionValidationInterrupted)
        {
            this.CurrentStep = this.CloseInterventionValidationStep;
            await this.CurrentStep.InitializeAsync(new Tuple<Intervention, ObservableCollection<HistoryItem>, bool>(interventionValidationStepParameter.Item1, interventionValidationStepParameter.Item2, isInterventionValidationInterrupted));
        }

        /// <summary>
        /// The three overloads differ only in tuple shape. Each sets CurrentStep first and then
        /// awaits the step's InitializeAsync, so CurrentStep already points at the new step while
        /// it initialises.
        /// </summary>
        private async Task DisplayNextStep(BaseInterventionValidationStep step, Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParameter)
        {
            this.CurrentStep = step;
            await this.CurrentStep.InitializeAsync(interventionValidationStepParameter);
        }

        private async Task DisplayNextStep(BaseInterventionValidationStep step, Tuple<Intervention, ObservableCollection<HistoryItem>, int> interventionValidationStepParameter)
        {
            this.CurrentStep = step;
            await this.CurrentStep.InitializeAsync(interventionValidationStepParameter);
        }

        private async Task DisplayNextStep(BaseInterventionValidationStep step, Tuple<Intervention, ObservableCollection<HistoryItem>, bool> interventionValidationStepParameter)
        {
            this.CurrentStep = step;
            await this.CurrentStep.InitializeAsync(interventionValidationStepParameter);
        }

        /// <summary>
        /// Longest chain, and the only one that includes CheckStartVehicleStep. Success callbacks
        /// forward the tuple they receive, unchanged, to the next step. Every step, the close step
        /// included, routes interruption to the abort popin.
        /// </summary>
        private void InitInterventionValidationStepCherryPicker()
        {
            this.StartInterventionValidationStep.OnStartInterventionSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckStartVehicleStep, interventionValidationStepParameter);
            };
            this.StartInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
            // Only the start step reports intervention updates. The new object replaces
            // Intervention before the owner is notified.
            this.StartInterventionValidationStep.OnInterventionUpdate = (Intervention intervention) =>
            {
                this.Intervention = intervention;
                this.OnUpdateIntervention?.Invoke(intervention);
            };

            this.CheckStartVehicleStep.OnCheckStartVehicleSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.StartBookingStep, interventionValidationStepParameter);
            };
            this.CheckStartVehicleStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.StartBookingStep.OnStartBookingSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.AccessToVehicleStep, interventionValidationStepParameter);
            };
            this.StartBookingStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.AccessToVehicleStep.OnAccessToVehicleSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckCanFunctionalityStep, interventionValidationStepParameter);
            };
            this.AccessToVehicleStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CheckCanFunctionalityStep.OnCheckCanFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckStopKeyFunctionalityStep, interventionValidationStepParameter);
            };
            this.CheckCanFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            // The running order is CheckCan, CheckStopKey, CheckKitEasyWay, ResetVehicle. It is
            // set by which step each callback displays, not by the order of these statements.
            this.CheckKitEasyWayFunctionalityStep.OnCheckKitEasyWayFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.ResetVehicleStep, interventionValidationStepParameter);
            };
            this.CheckKitEasyWayFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CheckStopKeyFunctionalityStep.OnCheckStopKeyFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckKitEasyWayFunctionalityStep, interventionValidationStepParameter);
            };
            this.CheckStopKeyFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            // ResetVehicleStep ends the working steps. DisplayLastStep adds the not-interrupted
            // flag for the close step.
            this.ResetVehicleStep.OnResetVehicleSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayLastStep(interventionValidationStepParameter, false);
            };
            this.ResetVehicleStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            // Synchronous handler: finishing the close step only forwards its intervention to
            // OnInterventionValidationSuccess.
            this.CloseInterventionValidationStep.OnCloseInterventionValidationStepSuccess = (interventionValidationStepParameter) =>
            {
                this.OnInterventionValidationSuccess?.Invoke(interventionValidationStepParameter.Item1);
            };
            this.CloseInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
        }

        /// <summary>
        /// Also used as the default chain. It matches the CherryPicker chain minus
        /// CheckStartVehicleStep, so the start step leads straight to StartBookingStep.
        /// </summary>
        private void InitInterventionValidationStepEColibri()
        {
            this.StartInterventionValidationStep.OnStartInterventionSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.StartBookingStep, interventionValidationStepParameter);
            };
            this.StartInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
            this.StartInterventionValidationStep.OnInterventionUpdate = (Intervention intervention) =>
            {
                this.Intervention = intervention;
                this.OnUpdateIntervention?.Invoke(intervention);
            };

            this.StartBookingStep.OnStartBookingSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.AccessToVehicleStep, interventionValidationStepParameter);
            };
            this.StartBookingStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.AccessToVehicleStep.OnAccessToVehicleSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckCanFunctionalityStep, interventionValidationStepParameter);
            };
            this.AccessToVehicleStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CheckCanFunctionalityStep.OnCheckCanFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckStopKeyFunctionalityStep, interventionValidationStepParameter);
            };
            this.CheckCanFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            // As in the CherryPicker chain, the kit check runs after the stop key check even
            // though its callback is assigned earlier in this method.
            this.CheckKitEasyWayFunctionalityStep.OnCheckKitEasyWayFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.ResetVehicleStep, interventionValidationStepParameter);
            };
            this.CheckKitEasyWayFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CheckStopKeyFunctionalityStep.OnCheckStopKeyFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckKitEasyWayFunctionalityStep, interventionValidationStepParameter);
            };
            this.CheckStopKeyFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.ResetVehicleStep.OnResetVehicleSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayLastStep(interventionValidationStepParameter, false);
            };
            this.ResetVehicleStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CloseInterventionValidationStep.OnCloseInterventionValidationStepSuccess = (interventionValidationStepParameter) =>
            {
                this.OnInterventionValidationSuccess?.Invoke(interventionValidationStepParameter.Item1);
            };
            this.CloseInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
        }

        /// <summary>
        /// Shortest chain, and the only one that uses VerificationApcStep. Booking, vehicle access,
        /// stop key, kit and reset steps are not part of it and get no callbacks here.
        /// </summary>
        private void InitInterventionValidationStepEFleet()
        {
            this.StartInterventionValidationStep.OnStartInterventionSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.VerificationApcStep, interventionValidationStepParameter);
            };
            this.StartInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
            this.StartInterventionValidationStep.OnInterventionUpdate = (Intervention intervention) =>
            {
                this.Intervention = intervention;
                this.OnUpdateIntervention?.Invoke(intervention);
            };

            this.VerificationApcStep.OnVerificationApcSuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayNextStep(this.CheckCanFunctionalityStep, interventionValidationStepParameter);
            };
            this.VerificationApcStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            // In this chain CheckCanFunctionalityStep is the last working step, so its success
            // goes straight to DisplayLastStep instead of to CheckStopKeyFunctionalityStep.
            this.CheckCanFunctionalityStep.OnCheckCanFunctionalitySuccess = async (interventionValidationStepParameter) =>
            {
                await this.DisplayLastStep(interventionValidationStepParameter, false);
            };
            this.CheckCanFunctionalityStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };

            this.CloseInterventionValidationStep.OnCloseInterventionValidationStepSuccess = (interventionValidationStepParameter) =>
            {
                this.OnInterventionValidationSuccess?.Invoke(interventionValidationStepParameter.Item1);
            };
            this.CloseInterventionValidationStep.OnInterruptInterventionValidation = async (interventionValidationStepParameter) =>
            {
                await this.ShowAbortInterventionPopin(interventionValidationStepParameter.Item1);
            };
        }

        #endregion

        #endregion
    }
}
