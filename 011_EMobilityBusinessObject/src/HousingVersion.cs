/*
 * Describes a software version published for one housing type: a status, the file bytes and their
 * recorded size, three feature flags, a four-part version number, a changelog and a publication
 * date. The entity constructor copies every column and takes the type from the HousingType object
 * passed in. CreateEntity writes the same columns back with the private housingTypeId, so a loaded
 * version saves the type id of the object it was given. Validation comes from
 * HousingVersionValidation and from the Range and StringLength annotations.
 */
using EMobility.BusinessObject.Resources.Housing;
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    public class HousingVersion : BaseBusinessObject<HousingVersionEntity>
    {
        #region Private Member

        private HousingVersionEntityStatus status;
        /// <summary>
        /// Raw file bytes, kept apart from FileSize; nothing here derives the size from the array.
        /// </summary>
        private byte[] file;
        private bool multiMessageEnabled;
        private bool messageWithoutWhatsNewEnabled;
        private bool bluetoothEnabled;
        private short versionA;
        private short versionB;
        private short versionC;
        private short versionD;
        private string changelog;

        /// <summary>
        /// Foreign key kept in step by the HousingType setter and written by CreateEntity; it is 0
        /// when no type is assigned.
        /// </summary>
        private short housingTypeId;
        private HousingType housingType;

        #endregion Private Member

        #region Constructors

        public HousingVersion()
        {
            // The entity constructor chains to this one, so the validation service is set on every
            // instance.
            ValidationService = new HousingVersionValidation();
        }

        public HousingVersion(HousingVersionEntity entity, HousingType housingType)
            : this()
        {
            this.Id = entity.Id;
            this.Status = entity.Status;
            this.File = entity.File;
            this.MultiMessageEnabled = entity.MultiMessageEnabled;
            this.MessageWithoutWhatsNewEnabled = entity.MessageWithoutWhatsNewEnabled;
            this.BluetoothEnabled = entity.BluetoothEnabled;
            // FileSize is copied as stored, not recomputed from File.
            this.FileSize = entity.FileSize;
            this.Changelog = entity.Changelog;
            this.PublicationDate = entity.PublicationDate;
            // The type comes from the passed object, and the entity's HousingTypeId is not read,
            // so passing null here saves 0.
            this.HousingType = housingType;
            this.VersionA = entity.VersionA;
            this.VersionB = entity.VersionB;
            this.VersionC = entity.VersionC;
            this.VersionD = entity.VersionD;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Id has no change notification and is copied to and from the entity as is.
        /// </summary>
        public int Id { get; set; }

        [Display(Name = "Status_Display", ResourceType = typeof(HousingVersionResource))]
        public HousingVersionEntityStatus Status
        {
            get { return this.status; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.status, value, "Status");
            }
        }

        /// <summary>
        /// Enum name of Status, for display.
        /// </summary>
        public string StatusDisplay { get { return this.Status.ToString(); } }

        [Display(Name = "File_Display", ResourceType = typeof(HousingVersionResource))]
        public byte[] File
        {
            get { return this.file; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.file, value, "File");
            }
        }

        [Display(Name = "Size_Display", ResourceType = typeof(HousingVersionResource))]
        public int FileSize { get; set; }

        /// <summary>
        /// The three flags are plain switches copied to and from the entity, and nothing here makes
        /// one depend on another.
        /// </summary>
        [Display(Name = "MultiMessageEnabled_Display", ResourceType = typeof(HousingVersionResource))]
        public bool MultiMessageEnabled
        {
            get { return this.multiMessageEnabled; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.multiMessageEnabled, value, "MultiMessageEnabled");
            }
        }

        [Display(Name = "MessageWithoutWhatsNewEnabled_Display", ResourceType = typeof(HousingVersionResource))]
        public bool MessageWithoutWhatsNewEnabled
        {
            get { return this.messageWithoutWhatsNewEnabled; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.messageWithoutWhatsNewEnabled, value, "MessageWithoutWhatsNewEnabled");
            }
        }

        [Display(Name = "BluetoothEnabled_Display", ResourceType = typeof(HousingVersionResource))]
        public bool BluetoothEnabled
        {
            get { return this.bluetoothEnabled; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.bluetoothEnabled, value, "BluetoothEnabled");
            }
        }

        /// <summary>
        /// The Range upper bound equals short.MaxValue, so in practice the rule only rejects
        /// negative parts; the same holds for VersionB to VersionD.
        /// </summary>
        [Display(Name = "VersionA_Display", ResourceType = typeof(HousingVersionResource))]
        [Range(0, 32767, ErrorMessageResourceName = "Version_Length", ErrorMessageResourceType = typeof(HousingVersionResource))]
        public short VersionA
        {
            get { return versionA; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.versionA, value, "VersionA");
            }
        }

        [Display(Name = "VersionB_Display", ResourceType = typeof(HousingVersionResource))]
        [Range(0, 32767, ErrorMessageResourceName = "Version_Length", ErrorMessageResourceType = typeof(HousingVersionResource))]
        public short VersionB
        {
            get { return versionB; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.versionB, value, "VersionB");
            }
        }

        [Display(Name = "VersionC_Display", ResourceType = typeof(HousingVersionResource))]
        [Range(0, 32767, ErrorMessageResourceName = "Version_Length", ErrorMessageResourceType = typeof(HousingVersionResource))]
        public short VersionC
        {
            get { return versionC; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.versionC, value, "VersionC");
            }
        }

        [Display(Name = "VersionD_Display", ResourceType = typeof(HousingVersionResource))]
        [Range(0, 32767, ErrorMessageResourceName = "Version_Length", ErrorMessageResourceType = typeof(HousingVersionResource))]
        public short VersionD
        {
            get { return versionD; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.versionD, value, "VersionD");
            }
        }

        [Display(Name = "FullVersion_Display", ResourceType = typeof(HousingVersionResource))]
        public string Version { get { return $"{VersionA}.{VersionB}.{versionC}.{versionD}"; } }

        /// <summary>
        /// The 500-character limit is enforced by validation only. The setter stores a string of
        /// any length, and null passes the check.
        /// </summary>
        [Display(Name = "Changelog_Display", ResourceType = typeof(HousingVersionResource))]
        [StringLength(500, ErrorMessageResourceName = "Changelog_Length", ErrorMessageResourceType = typeof(HousingVersionResource))]
        public string Changelog
        {
            get { return this.changelog; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.changelog, value, "Changelog");
            }
        }

        /// <summary>
        /// No change notification, like FileSize and Id.
        /// </summary>
        [Display(Name = "PublicationDate_Display", ResourceType = typeof(HousingVersionResource))]
        public DateTime PublicationDate { get; set; }

        [Display(Name = "HousingType_Display", ResourceType = typeof(HousingTypeResource))]
        public HousingType HousingType
        {
            get { return this.housingType; }
            set
            {
                // Changes the id only when Set reports a change; (short)0 keeps the conditional
                // typed as short, like HousingType.Id.
                if (NotifyObjectExpression.Set(this, ref this.housingType, value, "HousingType"))
                    this.housingTypeId = value == null ? (short)0 : value.Id;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Copies every scalar property plus housingTypeId; the HousingType object itself is not
        /// part of the entity.
        /// </summary>
        public override HousingVersionEntity CreateEntity()
        {
            return new HousingVersionEntity
            {
                Id = Id,
                Status = Status,
                File = File,
                FileSize = FileSize,
                MultiMessageEnabled = MultiMessageEnabled,
                MessageWithoutWhatsNewEnabled = MessageWithoutWhatsNewEnabled,
                BluetoothEnabled = BluetoothEnabled,
                VersionA = VersionA,
                VersionB = VersionB,
                VersionC = VersionC,
                VersionD = VersionD,
                Changelog = Changelog,
                PublicationDate = PublicationDate,
                HousingTypeId = housingTypeId
            };
        }

        #endregion Methods
    }
}
