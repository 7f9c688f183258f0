/*
 * Builds the intervention detail screen from an injected header-action view model and content view
 * model, both initialized with the same Intervention in InitializeAsync. Before that,
 * InitHeaderContent works out the vehicle texts, ecobox number, material list text and three
 * visibility flags from the intervention's type and materials. After both children are
 * initialized, a callback is attached to the content view model, so an updated intervention is
 * pushed back into this view model and the header. Back navigation depends on which view model the
 * content area currently shows. A command opens a popin listing the intervention's materials.
 */
namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using GARNODOR.BusinessObject;
    using GARNODOR.Entities;
    using GARNODOR.Mobile.IDataAccess;
    using GARNODOR.Mobile.Model.Popin;
    using GARNODOR.Mobile.View.IService;
    using GARNODOR.Mobile.View.ViewModel.Base;
    using GARNODOR.Mobile.View.ViewModel.Command;
    using GalaSoft.MvvmLight.Command;
    using Wheeler.BusinessObject;

    public class DetailInterventionViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Used to go back from the step view's popin and to push the material popin.
        /// </summary>
        private readonly IPopinNavigationService popinNavigationService;
        private DetailContentViewModel detailContentViewModel;
        private DetailHeaderActionViewModel detailHeaderActionViewModel;
        private string ecoboxNumber;
        private bool ecoboxNumberVisible;
        private Intervention intervention;
        private bool materialListSAVVisible;
        private string materialListString;
        private bool materialListVisible;
        private string oldVehicleText;
        private string vehicleText;
        #endregion Fields

        #region Constructors
        public DetailInterventionViewModel(
            INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            DetailHeaderActionViewModel detailHeaderActionViewModel,
            DetailContentViewModel detailContentViewModel,
            IPopinNavigationService popinNavigationService)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.popinNavigationService = popinNavigationService;
            this.detailHeaderActionViewModel = detailHeaderActionViewModel;
            this.detailContentViewModel = detailContentViewModel;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Built anew on each read. It calls BackNavigationAsync directly, and that method does its
        /// own RunSafetyAsync wrapping.
        /// </summary>
        public ICommand BackNavigationCommand => new RelayCommand(async () => await this.BackNavigationAsync());

        public DetailHeaderActionViewModel DetailActionViewModel
        {
            get => this.detailHeaderActionViewModel;

            set => this.Set(ref this.detailHeaderActionViewModel, value);
        }

        public DetailContentViewModel DetailContentViewModel
        {
            get => this.detailContentViewModel;

            set => this.Set(ref this.detailContentViewModel, value);
        }

        public string EcoboxNumber
        {
            get => this.ecoboxNumber;

            set => this.Set(ref this.ecoboxNumber, value);
        }

        public bool EcoboxNumberVisible
        {
            get => this.ecoboxNumberVisible;

            set => this.Set(ref this.ecoboxNumberVisible, value);
        }

        public Intervention Intervention
        {
            get => this.intervention;

            set => this.Set(ref this.intervention, value);
        }

        public bool MaterialListSAVVisible
        {
            get => this.materialListSAVVisible;

            set => this.Set(ref this.materialListSAVVisible, value);
        }

        public string MaterialListString
        {
            get => this.materialListString;

            set => this.Set(ref this.materialListString, value);
        }

        public bool MaterialListVisible
        {
            get => this.materialListVisible;

            set => this.Set(ref this.materialListVisible, value);
        }

        public string OldVehicleText
        {
            get => this.oldVehicleText;

            set => this.Set(ref this.oldVehicleText, value);
        }

        public ICommand ShowMaterialPopinCommand =>
            new RelayCommand(async () => await this.RunSafetyAsync(this.ShowMaterialPopin, nameof(this.ShowMaterialPopinCommand)));

        public string VehicleText
        {
            get => this.vehicleText;

            set => this.Set(ref this.vehicleText, value);
        }

        /// <summary>
        /// Passed to the material popin as its close action; it completes at once and does no work.
        /// </summary>
        private ICommand MaterialCloseCommand =>
            new AsyncCommand(() => Task.CompletedTask);
        #endregion Properties

        #region Methods
        /// <summary>
        /// Does nothing when there is no content view model or when it shows nothing. The checks
        /// run from most to least specific: `is` also matches subclasses, while the GetType
        /// comparisons match only those exact types.
        /// </summary>
        public async Task BackNavigationAsync()
        {
            await this.RunSafetyAsync(async () =>
            {
                if (this.DetailContentViewModel != null && this.DetailContentViewModel.CurrentViewModel != null)
                {
                    // Test first if we are in Intervention Etape page and if we are in historique page
                    if (this.DetailContentViewModel.CurrentViewModel is InterventionValidationViewModel interventionValidationViewModel)
                    {
                        // Inside the validation flow, back first hides an open step history, and
                        // only when none is open does it offer to abort the intervention.
                        if (interventionValidationViewModel.CurrentStep != null && interventionValidationViewModel.CurrentStep.IsHistoryDisplayed)
                        {
                            await interventionValidationViewModel.CurrentStep.HideHistory();
                        }
                        else
                        {
                            await interventionValidationViewModel.ShowAbortInterventionPopin(this.Intervention);
                        }
                    }
                    else if (this.DetailContentViewModel.CurrentViewModel is MaterialModificationViewModel materialModificationViewModel)
                    {
                        await materialModificationViewModel.ShowAbortInterventionPopin(this.Intervention);
                    }
                    else if (this.DetailContentViewModel.CurrentViewModel.GetType() == typeof(DetailInterventionStepViewModel))
                    {
                        await this.popinNavigationService.PopinNavigateBackAsync();
                    }
                    else if (this.DetailContentViewModel.CurrentViewModel.GetType() == typeof(CheckInViewModel))
                    {
                        await ((CheckInViewModel)this.DetailContentViewModel.CurrentViewModel).ShowAbortCheckInPopin();
                    }
                    else
                    {
                        // Any other content view is reset by re-running this view model's whole
                        // initialization with the current intervention, which also re-initializes
                        // both child view models.
                        await this.InitializeAsync(this.intervention);
                    }
                }
            });
        }

        /// <summary>
        /// Clears the intervention on this view model and on the header, then asks the content view
        /// model to clean up; DetailActionViewModel must be non-null at this point.
        /// </summary>
        public override void CleanViewModel()
        {
            this.Intervention = null;
            this.OldVehicleText = null;
            this.VehicleText = null;
            this.DetailActionViewModel.Intervention = null;
            this.DetailContentViewModel.Cleanup();
        }

        public override async Task InitializeAsync(object parameter)
        {
            // Base initialization runs first, then the header texts are worked out before the
            // children are initialized. The update callback is attached last, after the content
            // view model's initialization has finished.
            await base.InitializeAsync(parameter);

            this.Intervention = parameter as Intervention;

            this.InitHeaderContent(this.Intervention);

            await this.DetailActionViewModel.InitializeAsync(this.Intervention);
            await this.DetailContentViewModel.InitializeAsync(this.Intervention);

            this.InitDetailContentAction();
        }

        private void InitDetailContentAction()
        {
            // Plain assignment replaces any earlier handler, so repeated initialization never
            // stacks callbacks. When the content reports a new intervention, this view model and
            // the header both take it, and the header re-checks CanOpenClose.
            this.DetailContentViewModel.OnUpdateIntervention = intervention =>
            {
                this.Intervention = intervention;
                this.DetailActionViewModel.Intervention = intervention;
                this.detailHeaderActionViewModel.CanOpenClose();
            };
        }

        /// <summary>
        /// Vehicle texts are written only when the matching vehicle exists, so earlier values
        /// survive otherwise; CleanViewModel is what resets them.
        /// </summary>
        private void InitHeaderContent(Intervention intervention)
        {
            if (intervention?.NewVehicle != null)
            {
                this.VehicleText = this.VehicleFormat(intervention.NewVehicle);
            }

            if (intervention?.OldVehicle != null)
            {
                this.OldVehicleText = this.VehicleFormat(intervention.OldVehicle);
            }

            // Maintenance shows only the SAV material list, built from non-reference materials. If
            // there are none, the flags and the text keep their earlier values.
            if (intervention != null && intervention.Type == InterventionType.Maintenance)
            {
                if (intervention?.InterventionMaterials?.Count > 0)
                {
                    var materialTypes = intervention.InterventionMaterials
                                                    .Where(x => !x.IsReference)
                                                    .Select(x => x.Material.MaterialType)
                                                    .ToList();

                    if (materialTypes.Count > 0)
                    {
                        this.EcoboxNumberVisible = false;
                        this.MaterialListVisible = false;
                        this.MaterialListSAVVisible = true;

                        // Material types are joined with commas and no spaces, so two
                        // non-reference materials of types A and B give "A,B".
                        this.MaterialListString = string.Join(",", materialTypes);
                    }
                }
            }
            else if (intervention != null && intervention.Type == InterventionType.Unknow || intervention != null && intervention.Type == InterventionType.BoitierAVide)
            {
                if (intervention?.InterventionMaterials?.Count > 0)
                {
                    var materialTypes = intervention.InterventionMaterials
                                                                    .Where(x => !x.IsReference)
                                                                    .Select(x => x.Material.MaterialType)
                                                                    .ToList();

                    if (materialTypes.Count > 0)
                    {
                        this.EcoboxNumberVisible = true;
                        this.MaterialListVisible = true;
                        this.MaterialListSAVVisible = false;
                        this.MaterialListString = string.Join(",", materialTypes);
                    }
                }
            }
            else if (intervention != null && intervention.Type == InterventionType.SAV)
            {
                // case SAV  EcoBox, materiel and materiel sav are hidden
                this.EcoboxNumberVisible = false;
                this.MaterialListVisible = false;
                this.MaterialListSAVVisible = false;
            }
            else
            {
                    // Reached for a null intervention as well, where the list text is left as is;
                    // for other types it lists only reference materials.
                    this.EcoboxNumberVisible = true;
                    this.MaterialListVisible = true;
                    this.MaterialListSAVVisible = false;
                    if (intervention?.InterventionMaterials != null)
                    {
                        this.MaterialListString = string.Join(",", intervention.InterventionMaterials.Where(x => x.IsReference).Select(x => x.Material.MaterialType).ToList());
                    }

            }

            // Unknow and BoitierAVide show the new ecobox number, and every other type shows the
            // ecobox number. A null intervention gives null either way.
            if (intervention != null && intervention.Type == InterventionType.Unknow || intervention != null && intervention.Type == InterventionType.BoitierAVide)
            {
                this.EcoboxNumber = intervention?.NewEcoboxNumber;
            }
            else
            {
                this.EcoboxNumber = intervention?.EcoboxNumber;
            }
        }

        /// <summary>
        /// Intervention and its material list must both be set, since they are used without null
        /// checks.
        /// </summary>
        private async Task ShowMaterialPopin()
        {
            // New Oject Popin containing title, Subtitle, and a collection
            var popinObject = new ObservableCollection<PopinGenericLabel>();

            // If it's a materiel of reference
            bool isMaterialReference = true;

            // Test to know if it's reference or not
            switch (this.Intervention.Type)
            {
                case InterventionType.Repair:
                case InterventionType.Delivery:
                    isMaterialReference = true;
                    break;
                case InterventionType.Unknow:
                case InterventionType.Maintenance:
                case InterventionType.BoitierAVide:
                    isMaterialReference = false;
                    break;
                default:
                    isMaterialReference = true;
                    break;
            }

            // For each materiel of type reference we add it on the list
            foreach (InterventionMaterial material in Intervention.InterventionMaterials.Where(x => x.IsReference == isMaterialReference).ToList())
            {
                // Each row's label key is the material type name followed by "_Paramater", and its
                // value is the material number, or an empty string when that is null.
                popinObject.Add(new PopinGenericLabel(material.Material.MaterialType.ToString()+"_Paramater", material.Number ?? ""));
            }

            // Navigate to the popin and passing parameters like title subtitle CollectionObject and porpertie for borderless popin
            await this.popinNavigationService.PushAsync(
                this.MaterialCloseCommand,
                "Application_Close",
                null,
                "",
                "DetailIntervention_Material_PopinTitle",
                "",
                "Start",
                "",
                "",
                "",
                "",
                true,
                false,
                false,
                popinObject,
                null);
        }

        /// <summary>
        /// Produces "number - brand commercialName": number X, brand Y and commercial name Z give
        /// "X - Y Z". The vehicle, its model and its brand must all be non-null.
        /// </summary>
        private string VehicleFormat(Registration vehicle)
        {
            var result = new StringBuilder();

            result.Append(vehicle.Number);
            result.Append(" - ");
            result.Append(vehicle.Vehicle.VehicleModel.Brand.Name);
            result.Append(" ");
            result.Append(vehicle.Vehicle.CommercialName);

            return result.ToString();
        }
        #endregion Methods
    }
}
