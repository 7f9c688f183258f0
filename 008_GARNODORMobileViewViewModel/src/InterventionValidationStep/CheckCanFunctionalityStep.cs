/*
 * Runs the CAN check step of intervention validation. On initialization it takes the intervention,
 * the shared history list and a kilometer value from the navigation parameter. It then asks the
 * validation data access whether a CAN kilometer reading is available and, if so, runs the CAN
 * check with that value. Either way a success entry is added to the history and the success
 * callback receives the intervention and history. Failures go through the base error handler,
 * which shows a numbered error and records a failure entry through the InsertHistory override.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.IdentityModel;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Command;
using GalaSoft.MvvmLight.Command;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class CheckCanFunctionalityStep : BaseInterventionValidationStep
    {
        /// <summary>
        /// Kilometer value taken from the third item of the navigation tuple; it is sent with the
        /// intervention id to both the availability query and the CAN check.
        /// </summary>
        private int kilometers;

        public CheckCanFunctionalityStep(
            INavigationService navigationService,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IPhoneDialerService phoneDialerService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess) : base(navigationService, settingsService, informationDataAccess, validationInterventionDataAccess, phoneDialerService, historicCodeValidationInterventionDataAccess)
        {
        }

        /// <summary>
        /// Méthode appelée lorsque la vérification du fonctionnement du CAN réussit
        /// </summary>
        /// <param name="interventionValidationStepParam">L'intervention et son historique</param>
        public delegate void OnCheckCanFunctionalitySuccessDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);

        /// <summary>
        /// Action du user continue (pour le step)
        /// </summary>
        public RelayCommand ActionCommand => new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand)));

        /// <summary>
        /// Obtient ou définit la méthode appeler lorsque la vérification du fonctionnement du CAN réussit
        /// </summary>
        public OnCheckCanFunctionalitySuccessDelegate OnCheckCanFunctionalitySuccess { get; set; }

        #region << Declarations >>
        #endregion << Declarations >>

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

            // The parameter must be a Tuple<Intervention, ObservableCollection<HistoryItem>, int>,
            // or the cast throws. The same History instance is kept, so entries added here reach
            // the caller and later steps.
            Intervention = ((Tuple<Intervention, ObservableCollection<HistoryItem>, int>)parameter).Item1;
            History = ((Tuple<Intervention, ObservableCollection<HistoryItem>, int>)parameter).Item2;
            kilometers = ((Tuple<Intervention, ObservableCollection<HistoryItem>, int>)parameter).Item3;

            Title = "InterventionValidation_Title_CanFunctioningVerification";
            DisplayType = InterventionValidationDisplayType.Information;

            // A WebApiException with the NO_OFFER code and an "Error D109" message becomes
            // BlackBoxRequestValidationError, and any other exception becomes NonApplicationError
            // with the connectivity message. Both paths set HasAnErrorOccured, so the action
            // button then dials support.
            await RunSafetyAsync(async () =>
            {
                await RunValidationErrorHandlerAsync(CheckCanFunctionality);
            }, nameof(InitializeAsync));
        }

        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.NoErrorOnDevice)
        {
            // With isError false a success entry is added whatever the type. With isError true
            // only the four listed types add a failure entry. NoErrorOnDevice is the default used
            // by the generic catch in the base handler, so connectivity errors land here too; any
            // other type adds nothing.
            if (isError)
            {
                switch (validationInterventionExceptionType)
                {
                    case ValidationInterventionExceptionType.AskConnectionBlackBoxError:
                    case ValidationInterventionExceptionType.ResponseBlackBoxCheckCanError:
                    case ValidationInterventionExceptionType.BlackBoxRequestValidationError:
                    case ValidationInterventionExceptionType.NoErrorOnDevice:
                        AddHistoryItem(false, "InterventionValidation_Title_CanFunctioningVerification", null);
                        break;
                }
            }
            else
            {
                AddHistoryItem(true, "InterventionValidation_Title_CanFunctioningVerification", null);
            }
        }
        #endregion << Initialization >>

        #region << Etapes de validations d'interventions >>

        /// <summary>
        /// Démarre la vérification du fonctionnement du CAN
        /// </summary>
        /// <returns>Une tâche</returns>
        private async Task CheckCanFunctionality()
        {
            // When no kilometer reading is available the CAN check call is skipped, yet the step
            // still records success and hands over, so the two branches differ only by that call.
            if (await ValidationInterventionDataAccess.CheckCanKilometerAvailable(Intervention.Id, kilometers))
            {
                await ValidationInterventionDataAccess.CheckCanFunctionality(Intervention.Id, kilometers);
                InsertHistory(false);
                OnCheckCanFunctionalitySuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
            else
            {
                InsertHistory(false);
                OnCheckCanFunctionalitySuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }


        }

        #endregion << Etapes de validations d'interventions >>
    }
}
