/*
 * Wraps a material row as a business object and offers two static helpers for housing types.
 * GetHousingType turns a string into the e-mobility enum. GetHousingTypeEntityEnum maps that enum
 * onto the entity enum by member name. Each helper falls back to a fixed member when the input
 * does not match.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Validation;
using System;

namespace GARNODOR.BusinessObject
{
    public class Material : BaseBusinessObject<MaterialEntity>
    {
        private  MaterialType materialType;
        private  string description;

        public Material()
        {
            ValidationService = new MaterialValidation();
        }

        public Material(MaterialEntity entity) : base(entity)
        {
            ValidationService = new MaterialValidation();
            // Id is a plain auto-property outside Set, and the description is written to its field
            // directly. Only MaterialType goes through its setter.
            Id = entity.Id;
            MaterialType = entity.MaterialType;
            description = entity.Description;
        }

        public int Id { get; set; }
        public MaterialType MaterialType { get => materialType; set => this.Set(ref materialType, value); }
        public string Description { get => description; set => this.Set(ref description, value); }

        /// <summary>
        /// Null and unparsable input both return ODE. Enum.TryParse is case-sensitive here and also
        /// accepts numeric strings, so "3" succeeds even if no member has that value.
        /// </summary>
        public static HousingTypeEmobilityEnum GetHousingType(string housingTypeValue)
        {
            if (housingTypeValue!=null && Enum.TryParse(housingTypeValue, out HousingTypeEmobilityEnum housingType))
                return housingType;

            return HousingTypeEmobilityEnum.ODE;
        }

        public static HousingTypeEntityEnum GetHousingTypeEntityEnum(HousingTypeEmobilityEnum housingType)
        {
            // Matches by name: ODE maps to the entity member named ODE if one exists. An undefined
            // numeric value turns into a digit string, which matches no name, so it maps to TC.
            if (Enum.IsDefined(typeof(HousingTypeEntityEnum), housingType.ToString()))
                return (HousingTypeEntityEnum)Enum.Parse(typeof(HousingTypeEntityEnum), housingType.ToString());

            return HousingTypeEntityEnum.TC;                
        }

        public override MaterialEntity CreateEntity()
        {
            var materialEntity = new MaterialEntity
            {
                Id = Id,
                MaterialType = materialType,
                Description = Description
            };
            // The timestamps come from the base object and are copied alongside the three material
            // fields.
            materialEntity.CreatedDate = CreatedDate;
            materialEntity.UpdatedDate = UpdatedDate;

            return materialEntity;
        }
    }
}
