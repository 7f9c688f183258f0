/*
 * A process step that, while it initializes, asks the validation intervention data access to
 * prepare the intervention passed in, reports the resulting intervention through the inherited
 * OnInterventionUpdate callback, and then marks the step ready to display. Its Yes and No commands
 * only raise the matching success delegate. The owner must assign those delegates, or the answers
 * have no effect.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Process;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.MaterialModification
{
    public class StartMaterialModificationStep : BaseProcessStep
    {
        /// <summary>
        /// Read only in InitializeAsync, to prepare the intervention.
        /// </summary>
        private readonly IValidationInterventionDataAccess _validationInterventionDataAccess;

        public delegate void OnStartMaterialModificationNoSuccessDelegate();
        /// <summary>
        /// Raised by No through a null-conditional call, so leaving it unset makes the No button do
        /// nothing.
        /// </summary>
        public OnStartMaterialModificationNoSuccessDelegate OnStartMaterialModificationNoSuccess { get; set; }

        public delegate void OnStartMaterialModificationYesSuccessDelegate();
        public OnStartMaterialModificationYesSuccessDelegate OnStartMaterialModificationYesSuccess { get; set; }

        #region Commandes Liées à la View

        /// <summary>
        /// Each read builds a new RelayCommand. The false argument is MvvmLight's keepTargetAlive
        /// flag. The action runs through RunSafetySync, labelled with the command name.
        /// </summary>
        public ICommand NoCommand
        {
            get
            {
                return new RelayCommand(
                    async () =>
                    {
                        await RunSafetySync(No, nameof(NoCommand));
                    }, false);
            }
        }
        
        public ICommand YesCommand
        {
            get
            {
                return new RelayCommand(
                    async () =>
                    {
                        await RunSafetySync(Yes, nameof(YesCommand));
                    }, false);
            }
        }

        #endregion Commandes Liées à la View

        #region Constructeurs

        

        public StartMaterialModificationStep(
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            INavigationService navigationService,
            IValidationInterventionDataAccess validationInterventionDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            _validationInterventionDataAccess = validationInterventionDataAccess;
        }
        #endregion Constructeurs
        public override void CleanViewModel()
        {
            Cleanup();
        }


        public override async Task InitializeAsync(object parameter)
        {
            // A parameter of any other type gives null here. The Id passed below then falls back
            // to the default value of its type.
            Intervention intervention = parameter as Intervention;
            await base.InitializeAsync(parameter);
            Title = "StartMaterialModificationStep_Title";
            // Controls is shown while the intervention is prepared, and IsReady is set only once
            // RunSafetyAsync returns.
            ProcessDisplayType = ProcessDisplayType.Controls;
            await RunSafetyAsync(async () =>
            {
                var intermediaryResult = await _validationInterventionDataAccess.PrepareIntervention(intervention?.Id ?? default);
                // When Key is false, the original intervention, which may be null, is kept and
                // still reported below.
                if (intermediaryResult.Key)
                {
                    intervention = intermediaryResult.Value;
                }
                OnInterventionUpdate?.Invoke(intervention);
            }, nameof(InitializeAsync));
            ProcessDisplayType = ProcessDisplayType.IsReady;
        }

        private void No()
        {
            OnStartMaterialModificationNoSuccess?.Invoke();
        }

        

        private void Yes()
        {
            OnStartMaterialModificationYesSuccess?.Invoke();
        }

        
    }
}
