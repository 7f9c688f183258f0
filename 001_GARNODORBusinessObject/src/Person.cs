/*
 * Wraps a person row as a change-notifying business object. It copies contact, address and audit
 * fields in both directions. Password, Role, RoleId and PersonBadgeNumbers exist only on this
 * object: neither constructor reads them from the entity, and CreateEntity does not write them.
 * ToString prints every field that is copied to the entity, in the order CreateEntity sets them.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class Person : BaseBusinessObject<PersonEntity>
    {
        /// <summary>
        /// Nullable, so a person can have no active state at all; ToString then prints "Active=".
        /// </summary>
        private bool? active;
        private string company;
        private bool deleted;
        private string deliveryAdress;
        private string email;
        private string firstName;
        private string headOfficeAdress;
        private string identityUserID;
        private string interventionZone;
        private string name;
        private string password;
        /// <summary>
        /// Both constructors create this list empty. Badge numbers are never loaded from the entity
        /// here.
        /// </summary>
        private List<PersonBadgeNumber> personBadgeNumbers;
        private string primaryPhoneNumber;
        private RoleType role;
        private string roleId;
        private string secondaryPhoneNumber;
        private int createdBy;
        private int updatedBy;

        public Person()
        {
            ValidationService = new PersonValidation();
            // Creating the list through the setter means PersonBadgeNumbers is never null after
            // construction.
            PersonBadgeNumbers = new List<PersonBadgeNumber>();
        }

        /// <summary>
        /// Unlike the overload with roleId, this one leaves RoleId unset.
        /// </summary>
        public Person(PersonEntity entity) : base(entity)
        {
            ValidationService = new PersonValidation();
            PersonBadgeNumbers = new List<PersonBadgeNumber>();
            // Id is a plain auto-property, so this assignment bypasses Set, unlike every other
            // field.
            Id = entity.Id;
            Name = entity.Name;
            FirstName = entity.FirstName;
            Active = entity.Active;
            Deleted = entity.Deleted;
            Company = entity.Company;
            Email = entity.Email;
            PrimaryPhoneNumber = entity.PrimaryPhoneNumber;
            SecondaryPhoneNumber = entity.SecondaryPhoneNumber;
            IdentityUserID = entity.IdentityUserID;
            InterventionZone = entity.InterventionZone;
            HeadOfficeAdress = entity.HeadOfficeAdress;
            DeliveryAdress = entity.DeliveryAdress;
            // Password and Role are not read from the entity, so they keep their defaults: null
            // and the first RoleType value.
            CreatedBy = entity.CreatedBy;
            UpdatedBy = entity.UpdatedBy;
        }

        public Person(PersonEntity entity, string roleId) : base(entity)
        {
            ValidationService = new PersonValidation();
            PersonBadgeNumbers = new List<PersonBadgeNumber>();
            Id = entity.Id;
            Name = entity.Name;
            FirstName = entity.FirstName;
            Active = entity.Active;
            Deleted = entity.Deleted;
            Company = entity.Company;
            Email = entity.Email;
            PrimaryPhoneNumber = entity.PrimaryPhoneNumber;
            SecondaryPhoneNumber = entity.SecondaryPhoneNumber;
            IdentityUserID = entity.IdentityUserID;
            InterventionZone = entity.InterventionZone;
            HeadOfficeAdress = entity.HeadOfficeAdress;
            DeliveryAdress = entity.DeliveryAdress;
            // The only place RoleId is filled from outside; CreateEntity does not send it back.
            RoleId = roleId;
            CreatedBy = entity.CreatedBy;
            UpdatedBy = entity.UpdatedBy;
        }


        public bool? Active { get => active; set => this.Set(ref active, value); }
        public string Company { get => company; set => this.Set(ref company, value); }
        public bool Deleted { get => deleted; set => this.Set(ref deleted, value); }
        public string DeliveryAdress { get => deliveryAdress; set => this.Set(ref deliveryAdress, value); }
        public string Email { get => email; set => this.Set(ref email, value); }
        public string FirstName { get => firstName; set => this.Set(ref firstName, value); }
        public string HeadOfficeAdress { get => headOfficeAdress; set => this.Set(ref headOfficeAdress, value); }
        /// <summary>
        /// Unlike the other properties, this one has no backing field and does not go through Set.
        /// </summary>
        public int Id { get ; set ; }
        public string IdentityUserID { get => identityUserID; set => this.Set(ref identityUserID, value); }
        public string InterventionZone { get => interventionZone; set => this.Set(ref interventionZone, value); }
        public string Name { get => name; set => this.Set(ref name, value); }
        /// <summary>
        /// Kept only in memory: neither constructor reads it, and neither CreateEntity nor ToString
        /// outputs it.
        /// </summary>
        public string Password { get => password; set => this.Set(ref password, value); }
        public List<PersonBadgeNumber> PersonBadgeNumbers { get => personBadgeNumbers; set => this.Set(ref personBadgeNumbers, value); }
        public string PrimaryPhoneNumber { get => primaryPhoneNumber; set => this.Set(ref primaryPhoneNumber, value); }
        public RoleType Role { get => role; set => this.Set(ref role, value); }
        public string RoleId { get => roleId; set => this.Set(ref roleId, value); }
        public string SecondaryPhoneNumber { get => secondaryPhoneNumber; set => this.Set(ref secondaryPhoneNumber, value); }
        public int CreatedBy { get => createdBy; set => this.Set(ref createdBy, value); }
        public int UpdatedBy { get => updatedBy; set => this.Set(ref updatedBy, value); }
        public override PersonEntity CreateEntity()
        {
            // A fresh entity each call. Changing it afterwards does not affect this object.
            var entity = new PersonEntity
            {
                Id = Id,
                Name = Name,
            };
            entity.CreatedDate = CreatedDate;
            entity.UpdatedDate = UpdatedDate;
            entity.Deleted = Deleted;
            entity.FirstName = FirstName;
            entity.Active = Active;
            entity.Company = Company;
            entity.Email = Email;
            entity.PrimaryPhoneNumber = PrimaryPhoneNumber;
            entity.SecondaryPhoneNumber = SecondaryPhoneNumber;
            entity.IdentityUserID = IdentityUserID;
            entity.InterventionZone = InterventionZone;
            entity.HeadOfficeAdress = HeadOfficeAdress;
            entity.DeliveryAdress = DeliveryAdress;
            // The audit ids round-trip with the constructors; Password, Role, RoleId and the badge
            // list are left off the entity.
            entity.CreatedBy = CreatedBy;
            entity.UpdatedBy = UpdatedBy;

            return entity;
        }

        
        /// <summary>
        /// Builds "Name=Value" pairs joined by commas, with a trailing comma after UpdatedBy. Null
        /// strings print as nothing. For example, Id 7 and Name "Doe" give a string that starts
        /// "Id=7,Name=Doe,CreatedDate=".
        /// </summary>
        public override string ToString()
        {
            return
                $"{nameof(Id)}={Id}," +
                "Name=" + Name + "," +
                $"{nameof(CreatedDate)}={CreatedDate}," +
                $"{nameof(UpdatedDate)}={UpdatedDate}," +
                $"{nameof(Deleted)}={Deleted}," +
                "FirstName=" + FirstName + "," +
                $"{nameof(Active)}={Active}," +
                "Company=" + Company +
                ",Email=" + Email +
                ",PrimaryPhoneNumber=" + PrimaryPhoneNumber +
                ",SecondaryPhoneNumber=" + SecondaryPhoneNumber +
                ",IdentityUserID=" + IdentityUserID +
                ",InterventionZone=" + InterventionZone +
                ",HeadOfficeAdress=" + HeadOfficeAdress +
                ",DeliveryAdress=" + DeliveryAdress + "," +
                $"{nameof(CreatedBy)}={CreatedBy}," +
                $"{nameof(UpdatedBy)}={UpdatedBy},";
        }
    }
}
