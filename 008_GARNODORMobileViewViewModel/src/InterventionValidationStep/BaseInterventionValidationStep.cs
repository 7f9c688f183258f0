using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.IdentityModel;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using EMobility.BusinessObject;
using DaldeZo.Library.Logger;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    /// <summary>
    /// Base for the intervention validation screens: holds the intervention and its shared history,
    /// shows error codes, records them on the server and offers a call to support once an error has
    /// been shown.
    /// </summary>
    public abstract class BaseInterventionValidationStep : BaseStep
    {
        private readonly IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess;

        private readonly IPhoneDialerService phoneDialerService;

        #region << Declaration Binding >>
        private InterventionValidationButtonType buttonType;
        private bool hasAnErrorOccured;
        private ObservableCollection<HistoryItem> history;
        private Intervention intervention;
        private bool isHistoryDisplayed;
        #endregion << Declaration Binding >>

        public BaseInterventionValidationStep
            (INavigationService navigationService
            , ISettingsService settingsService
            , IInformationDataAccess informationDataAccess
            , IValidationInterventionDataAccess validationInterventionDataAccess
            , IPhoneDialerService phoneDialerService
            , IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            ValidationInterventionDataAccess = validationInterventionDataAccess;
            this.phoneDialerService = phoneDialerService;
            this.historicCodeValidationInterventionDataAccess = historicCodeValidationInterventionDataAccess;
        }

        /// <summary>
        /// Méthode appelée lorsque l'utilisateur interrompt la validation d'intervention
        /// </summary>
        /// <param name="interventionValidationStepParam">L'intervention et son historique</param>
        /// <returns>Une tâche</returns>
        public delegate Task OnInterruptInterventionValidationDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);

        #region << Binding >>

        /// <summary>
        /// Obtient ou définit le type du bouton
        /// </summary>
        public InterventionValidationButtonType ButtonType
        {
            get => buttonType;
            set => Set(ref buttonType, value);
        }

        /// <summary>
        /// Obtient ou définit si une erreur s'est produite
        /// </summary>
        public bool HasAnErrorOccured
        {
            get => hasAnErrorOccured;
            set => Set(ref hasAnErrorOccured, value);
        }

        /// <summary>
        /// Commande permettant de masquer l'historique
        /// </summary>
        public IAsyncCommand HideHistoryCommand => new AsyncCommand(
            async () => await RunSafetyAsync(HideHistory, nameof(HideHistoryCommand)));

        /// <summary>
        /// Obtient ou définit l'historique
        /// </summary>
        public ObservableCollection<HistoryItem> History
        {
            get => history;
            set => Set(ref history, value);
        }

        /// <summary>
        /// Commande permettant d'interrompre la validation d'intervention et revenir à la liste des interventions
        /// </summary>
        public IAsyncCommand InterruptInterventionValidationCommand => new AsyncCommand(
            async () => await RunSafetyAsync(InterruptInterventionValidation, nameof(InterruptInterventionValidationCommand)));

        /// <summary>
        /// Obtient ou définit l'intervention
        /// </summary>
        public Intervention Intervention
        {
            get => intervention;
            set => Set(ref intervention, value);
        }

        /// <summary>
        /// Obtient ou définit si l'historique est affiché
        /// </summary>
        public bool IsHistoryDisplayed
        {
            get => isHistoryDisplayed;
            set => Set(ref isHistoryDisplayed, value);
        }

        /// <summary>
        /// Obtient ou définit la méthode appeler lorsque l'utilisateur interrompt la validation d'intervention
        /// </summary>
        public OnInterruptInterventionValidationDelegate OnInterruptInterventionValidation { get; set; }

        /// <summary>
        /// Commande permettant d'afficher l'historique
        /// </summary>
        public IAsyncCommand ShowHistoryCommand => new AsyncCommand(
            async () => await RunSafetyAsync(ShowHistory, nameof(ShowHistoryCommand)));

        #endregion << Binding >>

        #region << Declarations >>
        #endregion << Declarations >>

        /// <summary>
        /// Accesseur de données pour la validation des interventions
        /// </summary>
        public IValidationInterventionDataAccess ValidationInterventionDataAccess { get; }

        /// <summary>
        /// The action button only dials support after an error has been shown and a support number
        /// is set; in every other state the base action does nothing, so steps override it to
        /// advance.
        /// </summary>
        public virtual async Task Action()
        {
            if (HasAnErrorOccured && !string.IsNullOrEmpty(SettingsService.SupportPhoneNumber))
            {
                phoneDialerService.OpenPhoneDialer(SettingsService.SupportPhoneNumber);
            }
        }

        /// <summary>
        /// Ajoute un élément à l'historique
        /// </summary>
        /// <param name="isSuccess">Si l'élément a réussi ou non</param>
        /// <param name="historyLabel">Le label de l'élément</param>
        /// <param name="historyLabelValue">La valeur du label de l'élément</param>
        public void AddHistoryItem(bool isSuccess, string historyLabel, string historyLabelValue = null)
        {
            // Insert at index 0 so the newest entry is first; History must already be set by the
            // step's initialization, otherwise this throws.
            History.Insert(0, new HistoryItem
            {
                IsSuccess = isSuccess,
                Label = historyLabel,
                DateTime = DateTime.Now.ToString("HH:mm:ss"),
                LabelValue = historyLabelValue
            });
        }

        /// <summary>
        /// Permet de masquer l'historique
        /// </summary>
        /// <returns>Une tâche</returns>
        public Task HideHistory()
        {
            IsHistoryDisplayed = false;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Initialise le ViewModel asynchrone
        /// </summary>
        /// <param name="parameter">Le paramètre de navigation</param>
        /// <returns>Une tâche</returns>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            IsHistoryDisplayed = false;
            HasAnErrorOccured = false;
            // Every step starts in the non-error state with the "next" button; ShowErrorMessage
            // switches it to the call-support state.
            ActionButtonText = "InterventionValidation_Action_Next";
        }

        /// <summary>
        /// Permet de demander à interrompre la validation d'intervention
        /// </summary>
        /// <returns>Une tâche</returns>
        public Task InterruptInterventionValidation()
        {
            // With no handler attached, interrupting finishes at once and does nothing.
            return OnInterruptInterventionValidation?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(Intervention, History)) ?? Task.CompletedTask;
        }

        /// <summary>
        /// Affiche les erreurs
        /// </summary>
        /// <param name="exceptionType">Le codes d'erreurs</param>
        /// <returns>Une tâche</returns>
        public async Task ShowErrorMessage(ValidationInterventionExceptionType exceptionType, bool sendErrorToApi = true)
        {
            // The content key is built from the enum name, for example NoErrorOnDevice gives
            // "InterventionValidation_Title_NoErrorOnDeviceError".
            await ShowErrorMessage(exceptionType, $"InterventionValidation_Title_{exceptionType}Error", sendErrorToApi);
        }

        /// <summary>
        /// Affiche les erreurs
        /// </summary>
        /// <param name="exceptionType">Le code d'erreurs</param>
        /// <param name="content">Le contenu</param>
        /// <returns>Une tâche</returns>
        public async Task ShowErrorMessage(ValidationInterventionExceptionType exceptionType, string content, bool sendErrorToApi = true)
        {
            HasAnErrorOccured = true;
            DisplayType = InterventionValidationDisplayType.Error;
            ButtonType = InterventionValidationButtonType.Warning;
            ActionButtonText = "InterventionValidation_Action_CallSupport";
            // The title shows the numeric error code, and the same number is written into the
            // intervention comment as "Code " plus that number.
            Title = ((int)exceptionType).ToString();
            Content = content;
            Intervention.Comment = "Code " + ((int)exceptionType).ToString();
            // Callers pass false to show the error locally without recording it on the server, for
            // example when the code has already been recorded.
            if (sendErrorToApi)
            {
                // The code is cast to short for the server record, so enum values must fit in 16
                // bits.
                var historicCodeValidationIntervention = new HistoricCodeValidationIntervention()
                {
                    CodeError = (short)exceptionType,
                    InterventionId = Intervention.Id
                };
                await historicCodeValidationInterventionDataAccess.Create(historicCodeValidationIntervention);
            }
        }

        /// <summary>
        /// Permet d'afficher l'historique
        /// </summary>
        /// <returns>Une tâche</returns>
        public Task ShowHistory()
        {
            IsHistoryDisplayed = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Permet de remplir l'historique en fonction
        /// </summary>
        /// <param name="isError">Si il y a une erreur</param>
        /// <param name="errorKey">Le code d'erreur</param>
        protected virtual void InsertHistory(bool isError, ValidationInterventionExceptionType errorKey = ValidationInterventionExceptionType.NoErrorOnDevice)
        {
        }

        /// <summary>
        /// Runs a validation call and turns failures into an error screen. A WebApiException with
        /// NO_OFFER whose message starts with "Error D109" maps to BlackBoxRequestValidationError,
        /// and anything else is shown as a connectivity error and logged.
        /// </summary>
        protected async Task RunValidationErrorHandlerAsync(Func<Task> method)
        {
            await RunSafetyAsync(async () =>
            {
                try
                {
                    await method();
                }
                catch (WebApiException e) when (e.ErrorCode == ((int)WebApiErrorCode.NO_OFFER) && e.ErrorMessage.StartsWith("Error D109"))
                {
                    await ShowErrorMessage(ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                    InsertHistory(true, ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                }
                catch (Exception e)
                {
                    await ShowErrorMessage(ValidationInterventionExceptionType.NonApplicationError, "InterventionValidation_Title_ConnectivityDataError");
                    LoggerFactory.Log(e);
                    InsertHistory(true);
                }
            }, nameof(RunValidationErrorHandlerAsync));
        }

        /// <summary>
        /// Permet de retourner si l'on peut retry la requete
        /// </summary>
        /// <param name="method">La méthode a appler</param>
        /// <param name="attemptCount">le nombre de tentative</param>
        /// <returns>Une tâche</returns>
        protected async Task<bool> RunValidationErrorToAllowRetry(Func<Task> method, int attemptCount)
        {
            // On the first attempt any failure ends the retry loop: the caller gets false and the
            // error screen is already shown.
            if (attemptCount == 1)
            {
                try
                {
                    await method();
                    return true;
                }
                catch (WebApiException e) when (e.ErrorCode == ((int)WebApiErrorCode.NO_OFFER) && e.ErrorMessage.StartsWith("Error D109"))
                {
                    await ShowErrorMessage(ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                    InsertHistory(true, ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                }
                catch (Exception e)
                {
                    await ShowErrorMessage(ValidationInterventionExceptionType.NonApplicationError, "InterventionValidation_Title_ConnectivityDataError");
                    LoggerFactory.Log(e);
                    InsertHistory(true);
                }
                return false;
            }
            else
            {
                // On later attempts a successful call is followed by a history fetch. If that
                // fetch throws, the generic catch treats it as a connectivity error.
                try
                {
                    await method();
                    // Récupération d'un historique
                    await ValidationInterventionDataAccess.GetHistory(Intervention.Id);
                    return true;
                }
                catch (WebApiException e) when (e.ErrorCode == ((int)WebApiErrorCode.NO_OFFER) && e.ErrorMessage.StartsWith("Error D109"))
                {
                    // Récupération d'un historique
                    try
                    {
                        await ValidationInterventionDataAccess.GetHistory(Intervention.Id);
                        return true;
                    }
                    catch (Exception)
                    {
                        await ShowErrorMessage(ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                        InsertHistory(true, ValidationInterventionExceptionType.BlackBoxRequestValidationError);
                    }
                }
                catch (Exception e)
                {
                    await ShowErrorMessage(ValidationInterventionExceptionType.NonApplicationError, "InterventionValidation_Title_ConnectivityDataError");
                    LoggerFactory.Log(e);
                    InsertHistory(true);
                }
                return false;
            }
        }
    }
}
