/*
 * A form for one device put in the vehicle. InitializeAsync clears the form, fills the two enum
 * lists and loads the device kinds for the intervention's housing type and the phone operators.
 * Choosing a kind through MaterialIndex sets which extra fields are shown. Each setter that
 * affects the form's completeness recomputes ValidateCommandEnabled through CanValidate. Validate
 * builds an InterventionMaterial from the chosen entries and hands it to
 * OnMaterialModificationValidate without saving anything. Cancel only raises
 * OnMaterialModificationCancel.
 */
using EMobility.Entities;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Process;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.MaterialModification
{
    /// <summary>
    /// Form describing one device put in the vehicle: its kind among the materials of the
    /// intervention's housing type, its identification number, and the operator, badge reader type
    /// or housing type and serial number its kind calls for.
    /// </summary>
    public class MaterialModificationStep : BaseProcessStep
    {
        private readonly IMaterialDataAccess materialDataAccess;
        private readonly IPhoneOperatorDataAccess phoneOperatorDataAccess;

        /// <summary>
        /// In each of these index fields, -1 means nothing is chosen. Each index points into the
        /// list with the matching name.
        /// </summary>
        private int badgeReaderTypeIndex = -1;
        private List<BadgeReaderType> badgeReaderTypes;
        private int housingTypeIndex = -1;
        private List<HousingTypeEntityEnum> housingTypes;
        /// <summary>
        /// Set by InitializeAsync with "as", so it is null when the parameter is not an
        /// Intervention. Validate later reads its Id.
        /// </summary>
        private Intervention intervention;
        private bool isBadgeReaderTypesVisible;
        private bool isHousing;
        private bool isNotHousingAndNotSim;
        private bool isOperatorsVisible;
        private int materialIndex = -1;
        private List<Material> materials;
        private int operatorIndex = -1;
        private List<PhoneOperator> operators;
        private string reference;
        private string serialNumber;
        private bool validateCommandEnabled;

        public delegate void OnMaterialModificationCancelDelegate();
        public OnMaterialModificationCancelDelegate OnMaterialModificationCancel { get; set; }

        public delegate void OnMaterialModificationValidateDelegate(InterventionMaterial interventionMaterial);
        public OnMaterialModificationValidateDelegate OnMaterialModificationValidate { get; set; }

        public MaterialModificationStep(
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            INavigationService navigationService,
            IMaterialDataAccess materialDataAccess,
            IPhoneOperatorDataAccess phoneOperatorDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.materialDataAccess = materialDataAccess;
            this.phoneOperatorDataAccess = phoneOperatorDataAccess;
        }

        #region Properties

        /// <summary>
        /// Like HousingTypeIndex, OperatorIndex and Reference, this setter re-runs CanValidate. A
        /// change to any required field then updates the enabled state at once.
        /// </summary>
        public int BadgeReaderTypeIndex
        {
            get => badgeReaderTypeIndex;
            set
            {
                Set(ref badgeReaderTypeIndex, value);
                ValidateCommandEnabled = CanValidate();
            }
        }

        public List<BadgeReaderType> BadgeReaderTypes
        {
            get => badgeReaderTypes;
            set => Set(ref badgeReaderTypes, value);
        }

        public ICommand CancelCommand => new RelayCommand(async () => await RunSafetySync(Cancel, nameof(CancelCommand)));

        public int HousingTypeIndex
        {
            get => housingTypeIndex;
            set
            {
                Set(ref housingTypeIndex, value);
                ValidateCommandEnabled = CanValidate();
            }
        }

        public List<HousingTypeEntityEnum> HousingTypes
        {
            get => housingTypes;
            set => Set(ref housingTypes, value);
        }

        public bool IsBadgeReaderTypesVisible
        {
            get => isBadgeReaderTypesVisible;
            set => Set(ref isBadgeReaderTypesVisible, value);
        }

        public bool IsHousing
        {
            get => isHousing;
            set => Set(ref isHousing, value);
        }

        public bool IsNotHousingAndNotSim
        {
            get => isNotHousingAndNotSim;
            set => Set(ref isNotHousingAndNotSim, value);
        }

        public bool IsOperatorsVisible
        {
            get => isOperatorsVisible;
            set => Set(ref isOperatorsVisible, value);
        }

        /// <summary>
        /// The kind of device decides which of the other fields the form shows.
        /// </summary>
        public int MaterialIndex
        {
            get => materialIndex;
            set
            {
                Set(ref materialIndex, value);

                // Null when the index is -1 or out of range. Every flag below then comes out
                // false.
                MaterialType? materialType = SelectedMaterial?.MaterialType;
                IsOperatorsVisible = materialType == MaterialType.SIM;
                IsBadgeReaderTypesVisible = materialType == MaterialType.BadgeReader;
                IsHousing = materialType == MaterialType.Housing;
                // Must run after IsHousing and IsOperatorsVisible are set, because it reads them.
                // For example, BadgeReader gives IsBadgeReaderTypesVisible true and this flag
                // true. SIM gives IsOperatorsVisible true and this flag false.
                IsNotHousingAndNotSim = materialType != null && !IsHousing && !IsOperatorsVisible;

                // Changing the kind changes which fields are required. An index chosen for a now
                // hidden field is kept, but CanValidate and Validate ignore it.
                ValidateCommandEnabled = CanValidate();
            }
        }

        public List<Material> Materials
        {
            get => materials;
            set => Set(ref materials, value);
        }

        public int OperatorIndex
        {
            get => operatorIndex;
            set
            {
                Set(ref operatorIndex, value);
                ValidateCommandEnabled = CanValidate();
            }
        }

        public List<PhoneOperator> Operators
        {
            get => operators;
            set => Set(ref operators, value);
        }

        public string Reference
        {
            get => reference;
            set
            {
                Set(ref reference, value);
                ValidateCommandEnabled = CanValidate();
            }
        }

        public string SerialNumber
        {
            get => serialNumber;
            set => Set(ref serialNumber, value);
        }

        public ICommand ValidateCommand => new RelayCommand(async () => await RunSafetySync(Validate, nameof(ValidateCommand)));

        public bool ValidateCommandEnabled
        {
            get => validateCommandEnabled;
            set => Set(ref validateCommandEnabled, value);
        }

        /// <summary>
        /// Guards against an unloaded list and a stale index. With 3 materials, an index of 3 or -1
        /// gives null rather than throwing.
        /// </summary>
        private Material SelectedMaterial => materialIndex >= 0 && materialIndex < (materials?.Count ?? 0) ? materials[materialIndex] : null;

        #endregion

        public override void CleanViewModel()
        {
            Cleanup();
        }

        /// <summary>
        /// Starts from an empty form; the lists are read again each time.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            intervention = parameter as Intervention;
            await base.InitializeAsync(parameter);
            Title = "MaterialModificationStep_Title";
            ProcessDisplayType = ProcessDisplayType.Loading;

            // Going through the setters also resets the visibility flags and disables validation.
            // Materials may still hold the previous list here, but index -1 selects nothing from
            // it.
            MaterialIndex = -1;
            OperatorIndex = -1;
            BadgeReaderTypeIndex = -1;
            HousingTypeIndex = -1;
            Reference = string.Empty;
            SerialNumber = string.Empty;

            // Both lists follow the enum's declaration order. BadgeReaderTypeIndex and
            // HousingTypeIndex select from them by position.
            BadgeReaderTypes = Enum.GetValues(typeof(BadgeReaderType)).Cast<BadgeReaderType>().ToList();
            HousingTypes = Enum.GetValues(typeof(HousingTypeEntityEnum)).Cast<HousingTypeEntityEnum>().ToList();

            // Both loads share one block, so if the material list fails the operator list is not
            // read either.
            await RunSafetyAsync(async () =>
            {
                // The server reads the housing type from its name.
                Materials = await materialDataAccess.ListFromHousing(intervention.HousingType.ToString());
                Operators = await phoneOperatorDataAccess.List();
            }, nameof(InitializeAsync));

            // The form is shown once the block returns.
            ProcessDisplayType = ProcessDisplayType.Form;
        }

        /// <summary>
        /// Every field the chosen kind shows must be filled.
        /// </summary>
        private bool CanValidate()
        {
            // A kind and a non-blank reference are always required; the serial number never is.
            // For example, a SIM with reference "123" and OperatorIndex -1 gives false. Choosing
            // operator 0 makes it true. A reference of only spaces also gives false.
            return SelectedMaterial != null
                && !string.IsNullOrWhiteSpace(Reference)
                && (!IsOperatorsVisible || OperatorIndex >= 0)
                && (!IsBadgeReaderTypesVisible || BadgeReaderTypeIndex >= 0)
                && (!IsHousing || HousingTypeIndex >= 0);
        }

        private void Cancel()
        {
            OnMaterialModificationCancel?.Invoke();
        }

        /// <summary>
        /// The new device is not a reference one: it is what the technician put in.
        /// </summary>
        private void Validate()
        {
            InterventionMaterial interventionMaterial = new InterventionMaterial
            {
                InterventionId = intervention.Id,
                Material = SelectedMaterial,
                Number = Reference,
                IsReference = false
            };

            // The kinds are exclusive, so this chain sets at most one extra field. Any other kind
            // carries only the reference number. The index read in each branch is the one
            // CanValidate required to be at least 0 for that kind.
            if (IsOperatorsVisible)
            {
                interventionMaterial.PhoneOperator = Operators[OperatorIndex];
            }
            else if (IsBadgeReaderTypesVisible)
            {
                interventionMaterial.BadgeReaderType = BadgeReaderTypes[BadgeReaderTypeIndex];
            }
            else if (IsHousing)
            {
                interventionMaterial.HousingType = HousingTypes[HousingTypeIndex];
                // Only a housing keeps the serial number, and it may be empty.
                interventionMaterial.SerialNumber = SerialNumber;
            }

            // The receiver of this callback decides what to do with the device. Nothing is sent to
            // the server here.
            OnMaterialModificationValidate?.Invoke(interventionMaterial);
        }
    }
}
