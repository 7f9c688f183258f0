/*
 * Business object for an ecobox with a name, a renting flag and a renting time, plus a list of its
 * materials that starts empty. Converting from an entity copies only the scalar fields and dates,
 * and CreateEntity maps back the same way. EcoboxMaterials therefore never passes through either
 * conversion.
 */
using DaldeZo.Library.Notify;
using System.Collections.Generic;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class Ecobox : BaseBusinessObject<EcoboxEntity>
    {
        private List<EcoboxMaterial> ecoboxMaterials;

        private int id;

        private bool isRenting;

        private string name;

        private float rentingTime;

        public Ecobox()
        {
            ValidationService = new EcoboxValidation();
            EcoboxMaterials = new List<EcoboxMaterial>();
        }

        public Ecobox(EcoboxEntity entity) : base(entity)
        {
            ValidationService = new EcoboxValidation();
            EcoboxMaterials = new List<EcoboxMaterial>();
            Id = entity.Id;
            RentingTime = entity.RentingTime;
            IsRenting = entity.IsRenting;
            Name = entity.Name;
        }

        public List<EcoboxMaterial> EcoboxMaterials { get => ecoboxMaterials; set => Set(ref ecoboxMaterials, value); }

        public int Id { get => id; set => Set(ref id, value); }

        public bool IsRenting { get => isRenting; set => Set(ref isRenting, value); }

        public string Name { get => name; set => Set(ref name, value); }

        public float RentingTime { get => rentingTime; set => Set(ref rentingTime, value); }

        public override EcoboxEntity CreateEntity()
        {
            return new EcoboxEntity
            {
                Id = Id,
                CreatedDate = CreatedDate,
                IsRenting = IsRenting,
                Name = Name,
                RentingTime = RentingTime,
                UpdatedDate = UpdatedDate
            };
        }

        /// <summary>
        /// Produces Name=Value pairs, each ending in a semicolon. For example, Id 3, IsRenting
        /// false, Name A and RentingTime 1.5 give
        /// Id=3;CreatedDate=…;IsRenting=False;Name=A;RentingTime=1.5;UpdatedDate=…; A null
        /// UpdatedDate prints as nothing, and the dates and the float follow the current culture.
        /// </summary>
        public override string ToString()
        {
            return
              $"{nameof(Id)}={Id};" +
              $"{nameof(CreatedDate)}={CreatedDate};" +
              $"{nameof(IsRenting)}={IsRenting};" +
              $"{nameof(Name) }={Name };" +
              $"{nameof(RentingTime)}={RentingTime};" +
              $"{nameof(UpdatedDate)}={UpdatedDate};";
        }
    }
}
