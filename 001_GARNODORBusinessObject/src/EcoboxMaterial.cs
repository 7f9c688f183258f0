/*
 * Link between an ecobox and a material, holding each side's id and, optionally, the object
 * itself. The entity conversion and ToString use only the ids and dates. The Ecobox and Material
 * objects matter only to in-memory callers.
 */
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
    public class EcoboxMaterial : BaseBusinessObject<EcoboxMaterialEntity>
    {
        private Ecobox ecobox;

        private int ecoboxId;

        private int id;

        private Material material;

        private int materialId;

        public EcoboxMaterial()
        {
            ValidationService = new EcoboxMaterialValidation();
        }

        public EcoboxMaterial(EcoboxMaterialEntity entity) : base(entity)
        {
            ValidationService = new EcoboxMaterialValidation();
            Id = entity.Id;
            EcoboxId = entity.EcoboxId;
            MaterialId = entity.MaterialId;

            // Clears both navigation objects, so a link built from an entity starts with ids only.
            Ecobox = null;
            Material = null;
        }

        /// <summary>
        /// Chains to the entity constructor, then attaches the objects. The ids still come from the
        /// entity, and these setters do not sync them. If the arguments don't match the entity,
        /// EcoboxId and MaterialId can differ from the objects' own ids.
        /// </summary>
        public EcoboxMaterial(EcoboxMaterialEntity entity, Ecobox ecobox, Material material) : this(entity)
        {
            Ecobox = ecobox;
            Material = material;
        }

        public Ecobox Ecobox { get => ecobox; set => Set(ref ecobox, value); }

        public int EcoboxId { get => ecoboxId; set => Set(ref ecoboxId, value); }

        public int Id { get => id; set => Set(ref id, value); }

        public Material Material { get => material; set => Set(ref material, value); }
        
        public int MaterialId { get => materialId; set => Set(ref materialId, value); }

        public override EcoboxMaterialEntity CreateEntity()
        {
            return new EcoboxMaterialEntity
            {
                Id = Id,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate,
                EcoboxId = EcoboxId,
                MaterialId = MaterialId,
            };
        }

        public override string ToString()
        {
            return
                $"{nameof(Id)}={Id};" +
                $"{nameof(CreatedDate)}={CreatedDate};" +
                $"{nameof(EcoboxId)}={EcoboxId};" +
                $"{nameof(MaterialId)}={MaterialId};" +
                $"{nameof(UpdatedDate)}={UpdatedDate};";
        }
    }
}
