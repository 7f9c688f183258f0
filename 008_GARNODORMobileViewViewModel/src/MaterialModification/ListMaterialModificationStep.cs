using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Process;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.MaterialModification
{
    /// <summary>
    /// Shows the devices added so far and asks whether the modification is done: yes saves them
    /// with the intervention, no goes back to add another one.
    /// </summary>
    public class ListMaterialModificationStep : BaseProcessStep
    {
        private readonly IInterventionDataAccess interventionDataAccess;

        private Intervention intervention;
        private ObservableCollection<InterventionMaterial> newInterventionMaterials;
        private bool yesCommandEnabled;

        public delegate void OnListMaterialModificationNoSuccessDelegate();
        public OnListMaterialModificationNoSuccessDelegate OnListMaterialModificationNoSuccess { get; set; }

        public delegate void OnListMaterialModificationYesSuccessDelegate(Intervention intervention);
        public OnListMaterialModificationYesSuccessDelegate OnListMaterialModificationYesSuccess { get; set; }

        public ListMaterialModificationStep(
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            INavigationService navigationService,
            IInterventionDataAccess interventionDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.interventionDataAccess = interventionDataAccess;
        }

        #region Properties

        public ICommand DeleteInterventionMaterialCommand =>
            new RelayCommand<InterventionMaterial>(async (interventionMaterial) =>
                await RunSafetySync(() => DeleteInterventionMaterial(interventionMaterial), nameof(DeleteInterventionMaterialCommand)));

        public ObservableCollection<InterventionMaterial> NewInterventionMaterials
        {
            get => newInterventionMaterials;
            set => Set(ref newInterventionMaterials, value);
        }

        public ICommand NoCommand => new RelayCommand(async () => await RunSafetySync(No, nameof(NoCommand)));

        public ICommand YesCommand => new RelayCommand(async () => await RunSafetyAsync(Yes, nameof(YesCommand)));

        /// <summary>
        /// There is nothing to save once every added device has been removed.
        /// </summary>
        public bool YesCommandEnabled
        {
            get => yesCommandEnabled;
            set => Set(ref yesCommandEnabled, value);
        }

        #endregion

        public override void CleanViewModel()
        {
            Cleanup();
        }

        /// <summary>
        /// The parameter is the intervention with the devices added to it so far.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            Tuple<Intervention, ObservableCollection<InterventionMaterial>> listMaterialModificationStepParameter = (Tuple<Intervention, ObservableCollection<InterventionMaterial>>)parameter;
            await base.InitializeAsync(parameter);

            intervention = listMaterialModificationStepParameter.Item1;
            NewInterventionMaterials = listMaterialModificationStepParameter.Item2;
            YesCommandEnabled = NewInterventionMaterials.Count > 0;

            Title = "StartMaterialModificationStep_Title";
            ProcessDisplayType = ProcessDisplayType.Question;
        }

        private void DeleteInterventionMaterial(InterventionMaterial interventionMaterial)
        {
            NewInterventionMaterials.Remove(interventionMaterial);
            YesCommandEnabled = NewInterventionMaterials.Count > 0;
        }

        private void No()
        {
            OnListMaterialModificationNoSuccess?.Invoke();
        }

        /// <summary>
        /// Saves the intervention with its devices and the new ones, and hands on the intervention
        /// the server gives back.
        /// </summary>
        private async Task Yes()
        {
            ProcessDisplayType = ProcessDisplayType.Loading;

            List<InterventionMaterial> interventionMaterials = intervention.InterventionMaterials;
            intervention.InterventionMaterials = interventionMaterials.Concat(NewInterventionMaterials).ToList();
            try
            {
                intervention = await interventionDataAccess.Update(intervention);
            }
            catch
            {
                // The intervention gets its own devices back and the question is asked again, so
                // a new attempt does not send the new devices twice.
                intervention.InterventionMaterials = interventionMaterials;
                ProcessDisplayType = ProcessDisplayType.Question;
                throw;
            }

            OnInterventionUpdate?.Invoke(intervention);
            OnListMaterialModificationYesSuccess?.Invoke(intervention);
        }
    }
}
