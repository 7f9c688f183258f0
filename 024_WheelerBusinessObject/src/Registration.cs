/*
 * Represents a vehicle registration: its number, dates, identification number, picture, option
 * list and linked vehicle. The entity constructor copies the stored fields and attaches the
 * vehicle, then by default moves the picture from the vehicle onto the registration and clears it
 * on the vehicle. The vehicle link is persisted through a private id that the Vehicle setter keeps
 * in step. CreateEntity writes back every stored field except the option list and PictureName.
 */
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Wheeler.BusinessObject
{
    public class Registration : BaseBusinessObject<RegistrationEntity>
    {
        #region Constructor

        public Registration() : base()
        {
            ValidationService = new RegistrationValidation();
            // Starts with an empty option list so that a new registration never exposes a null
            // list.
            ListVehicleOption = new List<VehicleOptionType>();
        }

        /// <summary>
        /// The option list is stored as the given reference, so a null argument leaves
        /// ListVehicleOption null. Passing false for setPictureIfNecessary leaves the vehicle's
        /// picture untouched.
        /// </summary>
        public Registration(RegistrationEntity entity, Vehicle vehicle, List<VehicleOptionType> listVehicleOption, bool setPictureIfNecessary = true) : base(entity)
        {
            ValidationService = new RegistrationValidation();
            Id = entity.Id;
            Number = entity.Number;
            FirstRegistrationDate = entity.FirstRegistrationDate;
            RegistrationDate = entity.RegistrationDate;
            IdentificationNumber = entity.IdentificationNumber;
            Picture = entity.Picture;
            ListVehicleOption = listVehicleOption;
            // Must come after Picture is copied, because SetPictureIfNecessary reads both Picture
            // and Vehicle.
            Vehicle = vehicle;
            if (setPictureIfNecessary)
                SetPictureIfNecessary();
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        private string number;

        [Display(Name = "Number_Display", ResourceType = typeof(RegistrationResource))]
        [Required(ErrorMessageResourceName = "Number_Required", ErrorMessageResourceType = typeof(RegistrationResource))]
        [StringLength(20, ErrorMessageResourceName = "Number_Length", ErrorMessageResourceType = typeof(RegistrationResource))]
        public string Number
        {
            get { return number; }
            set { this.Set(ref number, value, nameof(Number)); }
        }

        private DateTime? firstRegistrationDate;

        [Display(Name = "FirstRegistrationDate_Display", ResourceType = typeof(RegistrationResource))]
        public DateTime? FirstRegistrationDate
        {
            get { return firstRegistrationDate; }
            set { this.Set(ref firstRegistrationDate, value, nameof(FirstRegistrationDate)); }
        }

        private DateTime? registrationDate;

        [Display(Name = "RegistrationDate_Display", ResourceType = typeof(RegistrationResource))]
        public DateTime? RegistrationDate
        {
            get { return registrationDate; }
            set { this.Set(ref registrationDate, value, nameof(RegistrationDate)); }
        }

        private string identificationNumber;

        [Display(Name = "IdentificationNumber_Display", ResourceType = typeof(RegistrationResource))]
        [Required(ErrorMessageResourceName = "IdentificationNumber_Required", ErrorMessageResourceType = typeof(RegistrationResource))]
        [StringLength(30, ErrorMessageResourceName = "IdentificationNumber_Length", ErrorMessageResourceType = typeof(RegistrationResource))]
        public string IdentificationNumber
        {
            get { return identificationNumber; }
            set { this.Set(ref identificationNumber, value, nameof(IdentificationNumber)); }
        }

        [Display(Name = "VehicleOptions_Display", ResourceType = typeof(RegistrationResource))]
        public List<VehicleOptionType> ListVehicleOption { get; set; }

        /// <summary>
        /// Has no backing field and no notification, and CreateEntity does not persist it.
        /// </summary>
        public string PictureName { get; set; }

        private byte[] picture;

        [Display(Name = "Picture_Display", ResourceType = typeof(RegistrationResource))]
        public byte[] Picture
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1819:Properties must not return arrays", Justification = "<Pending>")]
            get { return picture; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set { this.Set(ref picture, value, nameof(Picture)); }
        }

        private int vehicleId;
        
        private Vehicle vehicle;

        public Vehicle Vehicle
        {
            get { return vehicle; }
            // Updates vehicleId only when the vehicle actually changes; a null vehicle sets it to
            // 0.
            set { if (this.Set(ref vehicle, value, nameof(Vehicle))) vehicleId = (value != null ? value.Id : 0); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The entity gets the vehicle as vehicleId; ListVehicleOption and PictureName have no
        /// place in it.
        /// </summary>
        public override RegistrationEntity CreateEntity()
        {
            return new RegistrationEntity
            {
                Id = Id,
                Number = Number,
                FirstRegistrationDate = FirstRegistrationDate,
                RegistrationDate = RegistrationDate,
                IdentificationNumber = IdentificationNumber,
                Picture = Picture,
                VehicleId = vehicleId,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        /// <summary>
        /// With Number "AB1", IdentificationNumber "X9" and no first registration date, this yields
        /// "Number=AB1|IdentificationNumber=X9|FirstRegistrationDate=", since null prints as empty
        /// in both the concatenation and String.Format.
        /// </summary>
        public override string ToString()
        {
            return "Number=" + Number + "|IdentificationNumber=" + IdentificationNumber + String.Format("|{0}={1}", nameof(FirstRegistrationDate), FirstRegistrationDate);
        }

        /// <summary>
        /// Does nothing when there is no vehicle. Otherwise it keeps the registration's own picture
        /// if one is set, or takes the vehicle's picture, then clears the picture on the passed
        /// vehicle object in either case.
        /// </summary>
        private void SetPictureIfNecessary()
        {
            if(Vehicle != null)
            {
                if (Picture == null)
                    Picture = Vehicle.Picture;
                Vehicle.Picture = null;
            }
        }

        #endregion
    }
}
