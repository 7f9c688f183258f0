/*
 * Wraps one InterventionEntity as a business object, optionally with its person, vehicles,
 * customer and locations. It exposes each value as a property and writes the scalar values and ids
 * back through CreateEntity. The constructors form a chain: each overload calls the one with one
 * fewer related object, then sets its own, so the entity copy always runs first. Code is derived
 * once from Id with the INT prefix, and GetIdFromCode reverses that. The OldVehicle setter is the
 * only place that keeps an id in step with its object. Clone gives a shallow copy that shares most
 * references.
 */
using System;
using System.Collections.Generic;
using GARNODOR.Entities;
using GARNODOR.BusinessObject;
using Pantheon.BusinessObject;
using Wheeler.BusinessObject;
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using LORMEVEX.BusinessObject;

namespace GARNODOR.BusinessObject
{
    public class Intervention : BaseBusinessObject<InterventionEntity>
    {
        /// <summary>
        /// Prefix for Code: an intervention with Id 42 gets Code INT42, and GetIdFromCode strips
        /// these letters back off.
        /// </summary>
        public const string CodePrefix = "INT";

        #region field

        private string code;
        private string comment;
        private string contactName;
        private int createdBy;
        private CurrentHousingInformation currentHousingInformation;
        private Customer customer;
        private LocationBase destinationLocation;
        private int destinationLocationId;
        private string ecoboxNumber;
        private DateTime? endValidationInterventionDate;
        /// <summary>
        /// Int16, so it holds values from -32768 to 32767 only.
        /// </summary>
        private Int16 idClient;
        private List<InterventionMaterial> interventionMaterials;
        private bool? isMaterialSent;
        private bool? isRenting;
        private string kitEasyWayNumber;
        private LocationBase location;
        private int locationId;
        private bool? needInterventionValidation;
        private bool needSwitchMaterial;
        private string newEcoboxNumber;
        private Registration newVehicle;
        private int newVehicleId;
        private string note;
        private Registration oldVehicle;
        /// <summary>
        /// Nullable, unlike newVehicleId; the OldVehicle setter rewrites it, while nothing keeps
        /// newVehicleId in step with newVehicle.
        /// </summary>
        private int? oldVehicleId;
        private Person person;
        private int? personId;
        private string phoneNumber;
        private float? rentingTime;
        private string secondContactName;
        private string secondPhoneNumber;
        private DateTime? startDate;
        private DateTime? startValidationInterventionDate;
        private InterventionStatus status;
        private InterventionType type;
        private int updatedBy;
        private VehicleMode vehicleMode;
        private bool isInvoiceReceived;
        private bool? isWiringError;

        #endregion
        #region constructors

        /// <summary>
        /// Leaves Id at 0 and Code null, since only the entity constructor derives Code. Clone uses
        /// this constructor and then overwrites every property it lists.
        /// </summary>
        public Intervention()
        {
            // Clone passes this reference on to the copy, so an original and its clones share one
            // validator instance.
            base.ValidationService = new InterventionValidation();
            this.InterventionMaterials = new List<InterventionMaterial>();
            // Both constructors create this object because Clone calls
            // CurrentHousingInformation.Clone(), which would throw a NullReferenceException on
            // null.
            this.CurrentHousingInformation = new CurrentHousingInformation();
        }

        /// <summary>
        /// Copies the entity's values; Person and the other related objects stay null here and are
        /// added by the longer overloads.
        /// </summary>
        public Intervention(InterventionEntity entity)
            : base(entity)
        {
            base.ValidationService = new InterventionValidation();
            this.InterventionMaterials = new List<InterventionMaterial>();
            this.CurrentHousingInformation = new CurrentHousingInformation();
            this.Id = entity.Id;
            // The three dates, IsMaterialSent and OldVehicleId are copied only when the entity has
            // a value; otherwise the field keeps its default null.
            if (entity.StartDate.HasValue)
            {
                this.StartDate = entity.StartDate.Value;
            }
            if (entity.StartValidationInterventionDate.HasValue)
            {
                this.StartValidationInterventionDate = entity.StartValidationInterventionDate.Value;
            }
            if (entity.EndValidationInterventionDate.HasValue)
            {
                this.EndValidationInterventionDate = entity.EndValidationInterventionDate.Value;
            }
            this.Type = entity.Type;
            this.Status = entity.Status;
            this.EcoboxNumber = entity.EcoboxNumber;
            this.NewEcoboxNumber = entity.NewEcoboxNumber;
            this.Comment = entity.Comment;
            this.Note = entity.Note;
            this.ContactName = entity.ContactName;
            this.PhoneNumber = entity.PhoneNumber;
            this.SecondContactName = entity.SecondContactName;
            this.SecondPhoneNumber = entity.SecondPhoneNumber;

            // Must run after Id is assigned: with Id 42 this gives INT42, while before that
            // assignment Id would still be 0 and give INT0.
            this.Code = CodePrefix + this.Id.ToString();

            this.IdClient = entity.IdClient;
            

            // Person is cleared explicitly; PersonId alone carries the link until an overload
            // supplies the object.
            this.Person = null;
            this.PersonId = entity.PersonId;
            // The entity stores the location ids under LORMEVEX-prefixed names; CreateEntity maps
            // them back the same way.
            this.DestinationLocationId = entity.LORMEVEXDestinationLocationId;
            this.LocationId = entity.LORMEVEXLocationId;
            this.NeedSwitchMaterial = entity.NeedSwitchMaterial;
            this.IsRenting = entity.IsRenting;
            this.RentingTime = entity.RentingTime;
            this.NeedInterventionValidation = entity.NeedInterventionValidation;
            this.VehicleMode = entity.VehicleMode;
            this.IsInvoiceReceived = entity.IsInvoiceReceived;
            this.EcoboxNumber = entity.EcoboxNumber;
            this.IsWiringError = entity.IsWiringError;
            if (entity.IsMaterialSent.HasValue)
            {
                this.IsMaterialSent = entity.IsMaterialSent.Value;
            }
            if (entity.OldVehicleId.HasValue)
            {
                this.OldVehicleId = entity.OldVehicleId.Value;
            }
            this.NewVehicleId = entity.NewVehicleId;
            this.CreatedBy = entity.CreatedBy;
            this.UpdatedBy = entity.UpdatedBy;
        }

        /// <summary>
        /// Adds the person object after the entity copy; PersonId is set again from the entity, so
        /// it does not follow person.Id.
        /// </summary>
        public Intervention(InterventionEntity entity, Person person)
            : this(entity)
        {
            this.Person = person;
            this.PersonId = entity.PersonId;

        }

        /// <summary>
        /// Setting OldVehicle also rewrites OldVehicleId through its setter when the vehicle
        /// changes, so removing it gives a null OldVehicleId.
        /// </summary>
        public Intervention(InterventionEntity entity, Person person, Registration oldVehicle = null)
            : this(entity, person)
        {
            // The field is still null when this runs, so passing null changes nothing and
            // OldVehicleId keeps the entity's value; passing a vehicle replaces OldVehicleId with
            // that vehicle's Id.
            this.OldVehicle = oldVehicle;
        }

        public Intervention(InterventionEntity entity, Person person, Registration newVehicle, Registration oldVehicle = null)
            : this(entity, person, oldVehicle)
        {
            // NewVehicleId stays as copied from the entity; this setter does not derive it from
            // newVehicle.
            this.NewVehicle = newVehicle;
        }

        /// <summary>
        /// Customer has no id property on this class and is not written by CreateEntity, so it
        /// exists only in memory.
        /// </summary>
        public Intervention(InterventionEntity entity, Person person, Registration newVehicle, Customer customer, Registration oldVehicle = null)
            : this(entity, person, newVehicle, oldVehicle)
        {
            this.Customer = customer;
        }

        /// <summary>
        /// LocationId keeps the entity's value; setting Location does not update it.
        /// </summary>
        public Intervention(InterventionEntity entity, Person person, Registration newVehicle, Customer customer, LocationBase location, Registration oldVehicle = null)
            : this(entity, person, newVehicle, customer, oldVehicle)
        {
            this.Location = location;
        }

        /// <summary>
        /// Longest overload. The chain runs entity, person, old vehicle, new vehicle, customer,
        /// location, then this destination location; DestinationLocationId likewise stays as
        /// loaded.
        /// </summary>
        public Intervention(InterventionEntity entity, Person person, Registration newVehicle, Customer customer, LocationBase location, LocationBase destinationLocation, Registration oldVehicle = null)
            : this(entity, person, newVehicle, customer, location, oldVehicle)
        {
            this.DestinationLocation = destinationLocation;
        }

        #endregion
        #region properties

        /// <summary>
        /// Set from Id only in the entity constructor; changing Id later does not rebuild it, and
        /// CreateEntity does not store it.
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.code, value, nameof(Code));
            }
        }
        public string Comment
        {
            get
            {
                return this.comment;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.comment, value, nameof(Comment));
            }
        }
        public string ContactName
        {
            get
            {
                return this.contactName;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.contactName, value, nameof(ContactName));
            }
        }
        public int CreatedBy
        {
            get
            {
                return this.createdBy;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.createdBy, value, nameof(CreatedBy));
            }
        }
        /// <summary>
        /// Must stay non-null for Clone, which copies it by calling its own Clone method;
        /// CreateEntity does not read it.
        /// </summary>
        public CurrentHousingInformation CurrentHousingInformation
        {
            get
            {
                return this.currentHousingInformation;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.currentHousingInformation, value, nameof(CurrentHousingInformation));
            }
        }

        public Customer Customer
        {
            get { return this.customer; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.customer, value, nameof(Customer));
            }
        }

        public LocationBase DestinationLocation
        {
            get { return this.destinationLocation; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.destinationLocation, value, nameof(DestinationLocation));
            }
        }
        public int DestinationLocationId
        {
            get { return this.destinationLocationId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.destinationLocationId, value, nameof(DestinationLocationId));
            }
        }
        public string EcoboxNumber
        {
            get
            {
                return this.ecoboxNumber;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.ecoboxNumber, value, nameof(EcoboxNumber));
            }
        }


        public DateTime? EndValidationInterventionDate
        {
            get
            {
                return this.endValidationInterventionDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.endValidationInterventionDate, value, nameof(EndValidationInterventionDate));
            }
        }

        /// <summary>
        /// Auto-property outside NotifyObjectExpression.Set; neither constructor nor CreateEntity
        /// touches it, and only Clone copies it.
        /// </summary>
        public HousingTypeEmobilityEnum HousingType
        {
            get; set;
        }
        /// <summary>
        /// Plain auto-property, so changes to Id skip NotifyObjectExpression.Set; Code is derived
        /// from it once, in the entity constructor.
        /// </summary>
        public int Id
        {
            get; set;
        }
        public Int16 IdClient
        {
            get
            {
                return this.idClient;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.idClient, value, nameof(IdClient));
            }
        }
        /// <summary>
        /// Starts as an empty list in both constructors and is not filled from the entity. Clone
        /// shares the same list instance, and CreateEntity does not write it.
        /// </summary>
        public List<InterventionMaterial> InterventionMaterials
        {
            get
            {
                return this.interventionMaterials;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.interventionMaterials, value, nameof(InterventionMaterials));
            }
        }

        public bool? IsMaterialSent
        {
            get
            {
                return this.isMaterialSent;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.isMaterialSent, value, nameof(IsMaterialSent));
            }
        }

        public bool? IsRenting
        {
            get
            {
                return this.isRenting;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.isRenting, value, nameof(IsRenting));
            }
        }
        public string KitEasyWayNumber
        {
            get
            {
                return this.kitEasyWayNumber;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.kitEasyWayNumber, value, nameof(KitEasyWayNumber));
            }
        }
        public LocationBase Location
        {
            get { return this.location; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.location, value, nameof(Location));
            }
        }
        public int LocationId
        {
            get { return this.locationId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.locationId, value, nameof(LocationId));
            }
        }
        public bool? NeedInterventionValidation
        {
            get
            {
                return this.needInterventionValidation;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.needInterventionValidation, value, nameof(NeedInterventionValidation));
            }
        }

        public bool NeedSwitchMaterial
        {
            get
            {
                return this.needSwitchMaterial;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.needSwitchMaterial, value, nameof(NeedSwitchMaterial));
            }
        }
        public string NewEcoboxNumber
        {
            get
            {
                return this.newEcoboxNumber;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.newEcoboxNumber, value, nameof(NewEcoboxNumber));
            }
        }

        /// <summary>
        /// Unlike OldVehicle, setting this leaves NewVehicleId untouched, and CreateEntity saves
        /// only NewVehicleId.
        /// </summary>
        public Registration NewVehicle
        {
            get
            {
                return this.newVehicle;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.newVehicle, value, nameof(NewVehicle));
            }
        }
        public int NewVehicleId
        {
            get { return this.newVehicleId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.newVehicleId, value, nameof(NewVehicleId));
            }
        }

        public string Note
        {
            get
            {
                return this.note;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.note, value, nameof(Note));
            }
        }

        public Registration OldVehicle
        {
            get
            {
                return this.oldVehicle;
            }

            set
            {
                // Set reports whether the value changed; only then is OldVehicleId kept in step,
                // giving null when the vehicle is removed.
                if (NotifyObjectExpression.Set(this, ref this.oldVehicle, value, nameof(OldVehicle)))
                {
                    // Example: assigning a Registration with Id 17 makes OldVehicleId 17, and
                    // assigning null after that makes it null.
                    this.OldVehicleId = value == null ? (int?)null : value.Id;
                }

            }
        }

        public int? OldVehicleId
        {
            get { return this.oldVehicleId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.oldVehicleId, value, nameof(OldVehicleId));
            }
        }
        public Person Person
        {
            get { return this.person; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.person, value, nameof(Person));
            }
        }
        public int? PersonId
        {
            get { return this.personId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.personId, value, nameof(PersonId));
            }
        }
        public string PhoneNumber
        {
            get
            {
                return this.phoneNumber;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.phoneNumber, value, nameof(PhoneNumber));
            }
        }

        public float? RentingTime
        {
            get
            {
                return this.rentingTime;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.rentingTime, value, nameof(RentingTime));
            }
        }
        public string SecondContactName
        {
            get
            {
                return this.secondContactName;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.secondContactName, value, nameof(SecondContactName));
            }
        }

        public string SecondPhoneNumber
        {
            get
            {
                return this.secondPhoneNumber;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.secondPhoneNumber, value, nameof(SecondPhoneNumber));
            }
        }
        public DateTime? StartDate
        {
            get
            {
                return this.startDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.startDate, value, nameof(StartDate));
            }
        }

        public DateTime? StartValidationInterventionDate
        {
            get
            {
                return this.startValidationInterventionDate;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.startValidationInterventionDate, value, nameof(StartValidationInterventionDate));
            }
        }

        public InterventionStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.status, value, nameof(Status));
            }
        }

        public InterventionType Type
        {
            get
            {
                return this.type;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.type, value, nameof(Type));
            }
        }

        public int UpdatedBy
        {
            get
            {
                return this.updatedBy;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.updatedBy, value, nameof(UpdatedBy));
            }
        }
        public VehicleMode VehicleMode
        {
            get
            {
                return this.vehicleMode;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.vehicleMode, value, nameof(VehicleMode));
            }
        }

        public bool IsInvoiceReceived
        {
            get
            {
                return this.isInvoiceReceived;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.isInvoiceReceived, value, nameof(IsInvoiceReceived));
            }
        }
        /// <summary>
        /// Auto-property set by callers; it is not loaded from the entity and not written by
        /// CreateEntity.
        /// </summary>
        public string OrganizationName { get; set; }

        public bool? IsWiringError
        {
            get
            {
                return this.isWiringError;
            }

            set
            {
                NotifyObjectExpression.Set(this, ref this.isWiringError, value, nameof(IsWiringError));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reverses Code: null or empty input gives 0; otherwise the prefix letters are trimmed and
        /// the rest is parsed as an int.
        /// </summary>
        public static int GetIdFromCode(string code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                // Trim removes any run of the characters I, N and T from both ends, not the exact
                // prefix: INT42 gives 42, TIN7 gives 7, INT-5 gives -5. A leading space stops the
                // trim, and int.Parse then throws FormatException. Text such as INTX also throws,
                // and numbers beyond int range throw OverflowException.
                return int.Parse(code.Trim(CodePrefix.ToCharArray()));
            }
            return 0;
        }

        /// <summary>
        /// Shallow copy: value fields are copied and CurrentHousingInformation is cloned. Every
        /// other reference is shared with the original, including Person, the vehicles, the
        /// locations, Customer, the materials list and ValidationService.
        /// </summary>
        public Intervention Clone()
        {
            // The initializer runs after the default constructor, replacing its new list and
            // housing information. OldVehicle is assigned before OldVehicleId, so its setter first
            // writes the vehicle's Id and then the explicit OldVehicleId overwrites it; the copy
            // keeps the original's id even when the two differ.
            return new Intervention
            {
                Code = Code,
                Comment = Comment,
                ContactName = ContactName,
                CreatedBy = CreatedBy,
                CreatedDate = CreatedDate,
                CurrentHousingInformation = CurrentHousingInformation.Clone(),
                Customer = Customer,
                DestinationLocation = DestinationLocation,
                DestinationLocationId = DestinationLocationId,
                EcoboxNumber = EcoboxNumber,
                EditedBy = EditedBy,
                EndValidationInterventionDate = EndValidationInterventionDate,
                HousingType = HousingType,
                Id = Id,
                IdClient = IdClient,
                InterventionMaterials = InterventionMaterials,
                IsMaterialSent = IsMaterialSent,
                KitEasyWayNumber = KitEasyWayNumber,
                Location = Location,
                LocationId = LocationId,
                NeedSwitchMaterial = NeedSwitchMaterial,
                NewEcoboxNumber = NewEcoboxNumber,
                NewVehicle = NewVehicle,
                NewVehicleId = NewVehicleId,
                Note = Note,
                OldVehicle = OldVehicle,
                OldVehicleId = OldVehicleId,
                Person = Person,
                PersonId = PersonId,
                PhoneNumber = PhoneNumber,
                SecondContactName = SecondContactName,
                SecondPhoneNumber = SecondPhoneNumber,
                StartDate = StartDate,
                StartValidationInterventionDate = StartValidationInterventionDate,
                Status = Status,
                Type = Type,
                UpdatedBy = UpdatedBy,
                UpdatedDate = UpdatedDate,
                ValidationService = ValidationService,
                IsRenting = IsRenting,
                RentingTime = RentingTime,
                NeedInterventionValidation = NeedInterventionValidation,
                VehicleMode = VehicleMode,
                IsInvoiceReceived = IsInvoiceReceived,
                IsWiringError = IsWiringError
            };
        }

        /// <summary>
        /// Create Entity from Business Object
        /// </summary>
        /// <returns></returns>
        public override InterventionEntity CreateEntity()
        {
            // Writes only scalar values and ids. The related objects, materials, housing
            // information, Code, KitEasyWayNumber and HousingType are not written, so a caller
            // that changes NewVehicle, Location, DestinationLocation or Person must also set the
            // matching id.
            InterventionEntity entity = new InterventionEntity();
            entity.Id = Id;
            entity.StartDate = this.StartDate;
            // CreatedDate and UpdatedDate come from the base object, not from fields of this
            // class.
            entity.CreatedDate = base.CreatedDate;
            entity.UpdatedDate = base.UpdatedDate;
            entity.StartValidationInterventionDate = this.StartValidationInterventionDate;
            entity.EndValidationInterventionDate = this.EndValidationInterventionDate;
            entity.Note = this.Note;
            entity.Comment = this.Comment;
            entity.ContactName = this.ContactName;
            entity.PhoneNumber = this.PhoneNumber;
            entity.SecondContactName = this.SecondContactName;
            entity.SecondPhoneNumber = this.SecondPhoneNumber;
            entity.Type = this.Type;
            entity.IdClient = this.IdClient;
            entity.EcoboxNumber = this.EcoboxNumber;
            entity.NewEcoboxNumber = this.NewEcoboxNumber;
            entity.Status = this.Status;
            entity.PersonId = this.PersonId;
            entity.LORMEVEXDestinationLocationId = this.DestinationLocationId;
            entity.LORMEVEXLocationId = this.LocationId;
            entity.NewVehicleId = this.NewVehicleId;
            // OldVehicleId is null here after OldVehicle was set to null, and is stored as given.
            entity.OldVehicleId = this.OldVehicleId;
            entity.NeedSwitchMaterial = this.NeedSwitchMaterial;
            entity.IsMaterialSent = this.IsMaterialSent;
            entity.CreatedBy = this.CreatedBy;
            entity.UpdatedBy = this.UpdatedBy;
            entity.IsRenting = IsRenting;
            entity.RentingTime = RentingTime;
            entity.NeedInterventionValidation = NeedInterventionValidation;
            entity.VehicleMode = VehicleMode;
            entity.IsInvoiceReceived = IsInvoiceReceived;
            entity.IsWiringError = this.IsWiringError;

            return entity;
        }

        /// <summary>
        /// Builds comma-separated Name=value pairs with a trailing comma. Null strings and empty
        /// nullables print as nothing, e.g. Id=7,StartDate=,CreatedDate=... when StartDate is null.
        /// Related objects appear only through their ids.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}={1},", "Id", this.Id) +
                String.Format("{0}={1},", "StartDate", this.StartDate) +
                String.Format("{0}={1},", "CreatedDate", this.CreatedDate) +
                String.Format("{0}={1},", "UpdatedDate", this.UpdatedDate) +
                String.Format("{0}={1},", "StartValidationInterventionDate", this.StartValidationInterventionDate) +
                String.Format("{0}={1},", "EndValidationInterventionDate", this.EndValidationInterventionDate) +
                "Note=" + this.Note + "," +
                "Comment=" + this.Comment + "," +
                "ContactName=" + this.ContactName + "," +
                "PhoneNumber=" + this.PhoneNumber + "," +
                "SecondContactName=" + this.SecondContactName + "," +
                "SecondPhoneNumber=" + this.SecondPhoneNumber + "," +
                String.Format("{0}={1},", "Type", this.Type) +
                String.Format("{0}={1},", "IdClient", this.IdClient) +
                "EcoboxNumber=" + this.EcoboxNumber + "," +
                "NewEcoboxNumber=" + this.NewEcoboxNumber + "," +
                String.Format("{0}={1},", "Status", this.Status) +
                String.Format("{0}={1},", "PersonId", this.PersonId) +
                String.Format("{0}={1},", "DestinationLocationId", this.DestinationLocationId) +
                String.Format("{0}={1},", "LocationId", this.LocationId) +
                String.Format("{0}={1},", "NewVehicleId", this.NewVehicleId) +
                String.Format("{0}={1},", "OldVehicleId", this.OldVehicleId) +
                String.Format("{0}={1},", "NeedSwitchMaterial", this.NeedSwitchMaterial) +
                String.Format("{0}={1},", "IsMaterialSent", this.IsMaterialSent) +
                String.Format("{0}={1},", "NeedInterventionValidation", this.NeedInterventionValidation) +
                String.Format("{0}={1},", "CreatedBy", this.CreatedBy) +
                String.Format("{0}={1},", "UpdatedBy", this.UpdatedBy) +
                String.Format("{0}={1},", "VehicleMode", this.VehicleMode) +
                String.Format("{0}={1},", "IsInvoiceReceived", this.IsInvoiceReceived) +
                String.Format("{0}={1},", "IsWiringError", this.IsWiringError);
        }

        #endregion
    }
}
