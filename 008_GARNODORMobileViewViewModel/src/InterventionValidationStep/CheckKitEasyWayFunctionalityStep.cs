/*
 * Runs the Kit Easy Way step as a short sequence driven by the action button. If the
 * intervention's current housing information names a kit, the user is first asked to remove the
 * card. The next press stops the started booking and polls the key box until a connected event
 * newer than the stop request arrives, then asks for the card to be inserted. The press after that
 * records the card step and calls the success callback, which is also called at once when there is
 * no kit. Private flags track the sub-step reached, and InsertHistory reads them to choose which
 * failure entry to log.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.IdentityModel;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Command;
using EMobility.BusinessObject;
using GalaSoft.MvvmLight.Command;
using Microsoft.AppCenter.Crashes;
using DaldeZo.Library.Logger;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class CheckKitEasyWayFunctionalityStep : BaseInterventionValidationStep
    {
        #region << Declarations >>
        /// <summary>
        /// Set just before polling starts; InsertHistory then logs a key box failure instead of a
        /// booking stop failure.
        /// </summary>
        private bool checkKeyBoxFunctionality;
        private bool hasKeyBox;
        private bool stepRemoveCard;
        private bool stepSetCard;
        /// <summary>
        /// Set before the booking stop request, so an error from that request is logged as a
        /// booking stop failure.
        /// </summary>
        private bool stopStartBooking;

        #endregion << Declarations >>

        public CheckKitEasyWayFunctionalityStep(
            INavigationService navigationService,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IPhoneDialerService phoneDialerService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess) : base(navigationService, settingsService, informationDataAccess, validationInterventionDataAccess, phoneDialerService, historicCodeValidationInterventionDataAccess)
        {
        }

        /// <summary>
        /// Méthode appelée lorsque la vérification du boîtier Kit Easy Way est réussie
        /// </summary>
        /// <param name="interventionValidationStepParam">L'intervention, son historique et un indicateur</param>
        public delegate void OnCheckKitEasyWayFunctionalitySuccessDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>, bool> interventionValidationStepParam);

        #region << Binding >>
        /// <summary>
        /// Action du user continue (pour le step)
        /// </summary>
        public RelayCommand ActionCommand => new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand)));
        /// <summary>
        /// Obtient ou définit la méthode appeler lorsque la vérification du boîtier Kit Easy Way est réussi
        /// </summary>
        public OnCheckKitEasyWayFunctionalitySuccessDelegate OnCheckKitEasyWayFunctionalitySuccess { get; set; }
        #endregion << Binding >>

        /// <summary>
        /// Branch order matters: once ShowErrorMessage has set HasAnErrorOccured, every press goes
        /// to the base action, which opens the dialer when a support number is configured, whatever
        /// sub-step was reached.
        /// </summary>
        public override async Task Action()
        {
            if (HasAnErrorOccured)
            {
                await base.Action();
            }
            else if (stepSetCard)
            {
                // Third press, reached only after the previous press set stepSetCard; the
                // callback's flag is false here as on the no-kit path.
                AddHistoryItem(true, "InterventionValidation_History_CheckKitEasyWay_AddCard", null);
                OnCheckKitEasyWayFunctionalitySuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>, bool>(Intervention, History, false));
            }
            else if (stepRemoveCard)
            {
                // Second press: the flag is set before the check runs, so if the check fails the
                // error branch above takes over on the next press.
                stepSetCard = true;
                await SetStepSetCard();
            }
            await Task.CompletedTask;
        }

        #region << Nettoyage des ressources >>
        /// <summary>
        /// Permet la destruction des ressources
        /// </summary>
        public override void CleanViewModel()
        {
        }
        #endregion << Nettoyage des ressources >>

        #region << Initialization >>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            Intervention = ((Tuple<Intervention, ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<Intervention, ObservableCollection<HistoryItem>>)parameter).Item2;
            // Clears the sub-step flags so a repeated InitializeAsync starts from the first
            // sub-step and InsertHistory does not read flags from an earlier run.
            ResetBoolean();

            Title = "InterventionValidation_Title_KitEasyWayFunctioningVerification";
            DisplayType = InterventionValidationDisplayType.Information;
            hasKeyBox = !string.IsNullOrEmpty(Intervention.CurrentHousingInformation.KitEasyWay);
            if (hasKeyBox)
            {
                stepRemoveCard = true;
                SetRemoveCard();
            }
            else
            {
                AddHistoryItem(false, "InterventionValidation_History_CheckKitEasyWay_HasKeyBox", null);
                OnCheckKitEasyWayFunctionalitySuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>, bool>(Intervention, History, false));
            }
        }

        /// <summary>
        /// isError is not read; the type and the flags pick the entry. HousingInformationError
        /// always logs a key box failure. BlackBoxRequestValidationError and NoErrorOnDevice log
        /// the key box failure once polling began, else the booking stop failure once the stop was
        /// requested, else nothing.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.NoErrorOnDevice)
        {
            switch (validationInterventionExceptionType)
            {
                case ValidationInterventionExceptionType.HousingInformationError:
                    AddHistoryItem(false, "InterventionValidation_History_CheckKitEasyWay_ErrorKeyBox", null);
                    break;

                case ValidationInterventionExceptionType.BlackBoxRequestValidationError:
                case ValidationInterventionExceptionType.NoErrorOnDevice:
                    if (checkKeyBoxFunctionality)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_CheckKitEasyWay_ErrorKeyBox", null);
                    }
                    else if (stopStartBooking)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_CheckKitEasyWay_StopBooking", null);
                    }
                        break;
            }
        }
        #endregion << Initialization >>

        #region << Etapes de validations d'interventions >>

        /// <summary>
        /// Démarre la vérification CheckKitEasyWayFunctionality
        /// </summary>
        /// <returns>Une tâche</returns>
        private async Task CheckKitEasyWayFunctionality()
        {
            stopStartBooking = true;
            DateTime firstRequestDate = await ValidationInterventionDataAccess.StopStartedBooking(Intervention.Id);
            // The cutoff is the stop request date moved back by DelaySecondForEmobility seconds: a
            // stop at 10:00:00 with a delay of 5 gives 09:59:55, so a key box event dated 09:59:57
            // still counts as new.
            DateTime firstRequestDateWithDelay = firstRequestDate.AddSeconds(-SettingsService.DelaySecondForEmobility);
            AddHistoryItem(true, "InterventionValidation_History_CheckKitEasyWay_StopBooking", null);
            bool isKeyBoxConnected = false;
            int attemptCount = 0;
            HousingInformation housingInformation = null;
            checkKeyBoxFunctionality = true;

            // Each round waits APICallInterval milliseconds before querying. The loop ends when a
            // fresh connected event is found or attemptCount reaches APICallLimit: with a limit of
            // 3 at most three queries run, and with a limit of 0 or less the body still runs once.
            do
            {
                attemptCount++;
                await Task.Delay(SettingsService.APICallInterval);

                // On the first attempt any failure shows an error and returns false, ending the
                // step. From the second attempt on, a D109 failure still counts as success if the
                // history fetch then works, so polling continues; other failures end the step.
                if (await RunValidationErrorToAllowRetry(async () =>
                {
                    housingInformation = await ValidationInterventionDataAccess.CheckKeyBoxFunctionality(Intervention.Id);
                    // An event counts only when it is not null, dated at or after the cutoff and
                    // of type KeyBoxConnected; older or other events keep the loop going.
                    if (housingInformation != null && firstRequestDateWithDelay <= housingInformation.Date && housingInformation.Type == EMobility.Entities.HousingInformationEntityType.KeyBoxConnected)
                    {
                        isKeyBoxConnected = true;
                    }
                }, attemptCount) == false)
                { return; }

            } while (!isKeyBoxConnected && attemptCount < SettingsService.APICallLimit);

            if (isKeyBoxConnected)
            {
                // The box connected: the user is asked to insert the card.
                AddHistoryItem(true, "InterventionValidation_History_CheckKitEasyWay_ErrorKeyBox", null);
                DisplayType = InterventionValidationDisplayType.Warning;
                ButtonType = InterventionValidationButtonType.Warning;
                Content = "InterventionValidation_Content_CheckKitEasyWay_AddCard";
            }
            else
            {
                // Reached when every round passed without a fresh connected event; since
                // checkKeyBoxFunctionality is set, InsertHistory logs the key box failure.
                await ShowErrorMessage(ValidationInterventionExceptionType.NoErrorOnDevice);
                InsertHistory(true, ValidationInterventionExceptionType.NoErrorOnDevice);
                // Reports the cutoff and the last received event date in round-trip format, or a
                // marker text when nothing was received, so the two can be compared.
                Crashes.TrackError(new Exception("Error 800, CheckKitEasyWayFunctionality"), properties: new Dictionary<string, string>
                {
                    { "OurDate", firstRequestDateWithDelay.ToString("O")},
                    { "EmobDate", housingInformation == null ? "housingInformation null" : housingInformation.Date.ToString("O")}
                });
            }
        }

        #endregion << Etapes de validations d'interventions >>

        #region << Etapes de validations d'interventions >>

        /// <summary>
        /// Permet de remetre les quatre boolean à leur valeur initial
        /// </summary>
        private void ResetBoolean()
        {
            stepRemoveCard = false;
            stepSetCard = false;
            checkKeyBoxFunctionality = false;
            stopStartBooking = false;
        }

        /// <summary>
        /// Permet de mettre en place l'affichage du step RemoveCard
        /// </summary>
        private void SetRemoveCard()
        {
            Content = "InterventionValidation_Content_CheckKitEasyWay_RemoveCard";
            DisplayType = InterventionValidationDisplayType.Warning;
            ButtonType = InterventionValidationButtonType.Warning;

            AddHistoryItem(true, "InterventionValidation_History_CheckKitEasyWay_HasKeyBox", null);
        }

        /// <summary>
        /// Permet de mettre en place l'affichage du step SetCard
        /// </summary>
        /// <returns>Une tâche</returns>
        private async Task SetStepSetCard()
        {
            // Records the card removal as done before the key box check. The check runs under the
            // base error handler, so its failures become a displayed error and not an exception.
            AddHistoryItem(true, "InterventionValidation_Content_CheckKitEasyWay_RemoveCard", null);
            DisplayType = InterventionValidationDisplayType.Information;
            await RunValidationErrorHandlerAsync(CheckKitEasyWayFunctionality);
        }

        #endregion << Etapes de validations d'interventions >>
    }
}
