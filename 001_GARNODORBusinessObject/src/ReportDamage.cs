/*
 * Represents a damage report tied to an intervention and converts it to and from
 * ReportDamageEntity. The entity constructor writes each scalar through its property setter, so
 * assigning Photo there also fills PhotoBase64. The Intervention object and the VehicleDamages
 * list are not taken from the entity and stay null until assigned. CreateEntity goes the other way
 * and carries only scalar fields and InterventionId, so the Base64 copy, the Intervention object
 * and the damage list never reach the entity.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class ReportDamage : BaseBusinessObject<ReportDamageEntity>
    {
        private int id;
        private Intervention intervention;
        private int interventionId;
        private bool isPresent;
        private bool isStarted;
        /// <summary>
        /// Raw image bytes; PhotoBase64 holds the derived text form and is kept in step only by the
        /// Photo setter.
        /// </summary>
        private byte[] photo;
        /// <summary>
        /// Writing PhotoBase64 directly does not update Photo, so the two can differ if they are
        /// set separately.
        /// </summary>
        private string photoBase64;
        private DateTime startDate;
        private StatusDamageReport status;
        private bool isCentralizationOperate;

        private List<VehicleDamage> vehicleDamages;

        public ReportDamage()
        {
            // The parameterless constructor leaves StartDate at the DateTime default and every
            // flag false until set.
            ValidationService = new ReportDamageValidation();
        }

        public ReportDamage(ReportDamageEntity entity) : base(entity)
        {
            ValidationService = new ReportDamageValidation();
            StartDate = entity.StartDate;
            IsPresent = entity.IsPresent;
            IsStarted = entity.IsStarted;
            // Going through the property here rather than the field is what produces PhotoBase64
            // for a loaded report.
            Photo = entity.Photo;
            Status = entity.Status;
            InterventionId = entity.InterventionId;
            Id = entity.Id;
            IsCentralizationOperate = entity.IsCentralizationOperate;
        }

        public int Id
        {
            get { return id; }
            set { Set(ref id, value, nameof(Id)); }
        }

        public Intervention Intervention
        {
            get { return intervention; }
            set { Set(ref intervention, value, nameof(Intervention)); }
        }

        public int InterventionId
        {
            get { return interventionId; }
            set { Set(ref interventionId, value, nameof(InterventionId)); }
        }

        public bool IsPresent
        {
            get { return isPresent; }
            set { Set(ref isPresent, value, nameof(IsPresent)); }
        }

        public bool IsStarted
        {
            get { return isStarted; }
            set { Set(ref isStarted, value, nameof(IsStarted)); }
        }

        public byte[] Photo
        {
            get { return photo; }
            set
            {
                // Set returns true only when the value changed, so the Base64 copy is rebuilt only
                // on a real change. A null photo gives a null copy.
                if (Set(ref photo, value, nameof(Photo)))
                {
                    // For example, a three-byte photo becomes a four-character string, since
                    // Base64 turns each three bytes into four characters.
                    PhotoBase64 = Photo == null ? null : Convert.ToBase64String(Photo);
                }
            }
        }

        public string PhotoBase64
        {
            get { return photoBase64; }
            set { Set(ref photoBase64, value, nameof(PhotoBase64)); }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { Set(ref startDate, value, nameof(StartDate)); }
        }

        public StatusDamageReport Status
        {
            get { return status; }
            set { Set(ref status, value, nameof(Status)); }
        }

        public List<VehicleDamage> VehicleDamages
        {
            get { return vehicleDamages; }
            set { Set(ref vehicleDamages, value, nameof(VehicleDamages)); }
        }

        public bool IsCentralizationOperate
        {
            get { return isCentralizationOperate; }
            set { Set(ref isCentralizationOperate, value, nameof(IsCentralizationOperate)); }
        }

        public override ReportDamageEntity CreateEntity()
        {
            return new ReportDamageEntity()
            {
                StartDate = startDate,
                IsPresent = IsPresent,
                IsStarted = IsStarted,
                Photo = Photo,
                Status = Status,
                InterventionId = InterventionId,
                Id = Id,
                IsCentralizationOperate = IsCentralizationOperate
            };
        }
    }
}
