/*
 * Business object for one action on a housing tied to an intervention: its type, status, date,
 * housing number and housing-information kind. Assigning an Intervention pulls that intervention's
 * id and current housing number into InterventionId and HousingNumber. CreateEntity sends back
 * only the id and the scalar fields, never the Intervention object.
 */
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;
using EMobility.Entities;

namespace GARNODOR.BusinessObject
{
    public class HousingAction: BaseBusinessObject<HousingActionEntity>
    {
        private HousingActionTypeEntity actionType;

        private System.DateTime date;

        private string housingNumber;

        private Intervention intervention;

        private int interventionId;

        private HousingActionStatusEntity status;

        private HousingInformationEntityType? housingInformationType;

        public HousingAction()
        {
            ValidationService = new HousingActionValidation();
        }

        public HousingAction(HousingActionEntity entity): base(entity)
        {
            ValidationService = new HousingActionValidation();
            Date = entity.Date;
            Status = entity.Status;
            ActionType = entity.ActionType;
            InterventionId = entity.InterventionId;
            HousingNumber = entity.HousingNumber;
            // Assigned after InterventionId and HousingNumber. When the intervention setter
            // reports a change, it replaces both with values taken from the wrapped intervention.
            Intervention = entity.Intervention == null ? null : new Intervention(entity.Intervention);
            HousingInformationType = entity.HousingInformationType;
        }

        public HousingActionTypeEntity ActionType { get => actionType; set => Set(ref actionType, value); }

        public System.DateTime Date { get => date; set => Set(ref date, value); }

        public string HousingNumber { get => housingNumber; set => Set(ref housingNumber, value); }

        public Intervention Intervention
        {
            get => intervention;
            set
            {
                // Goes through the InterventionId and HousingNumber setters. Null gives id 0 and a
                // null housing number. A non-null intervention is read through
                // CurrentHousingInformation without a null check, so it must carry one. Setting
                // InterventionId or HousingNumber later does not change Intervention.
                if (Set(ref intervention, value))
                {
                    InterventionId = value == null ? 0 : value.Id;
                    HousingNumber = value == null ? null : value.CurrentHousingInformation.HousingNumber;
                }
            }
        }

        public int InterventionId { get => interventionId; set => Set(ref interventionId, value); }

        public HousingActionStatusEntity Status { get => status; set => Set(ref status, value); }

        public HousingInformationEntityType? HousingInformationType { get => housingInformationType; set => Set(ref housingInformationType, value); }

        /// <summary>
        /// Neither the Intervention object nor the base dates are copied into the entity. Only
        /// InterventionId carries the link.
        /// </summary>
        public override HousingActionEntity CreateEntity()
        {
            return new HousingActionEntity()
            {
                ActionType = ActionType,
                Date = Date,
                Status = Status,
                InterventionId = InterventionId,
                HousingNumber = HousingNumber,
                HousingInformationType = HousingInformationType
            };
        }

        public override string ToString()
        {
            return $"{nameof(ActionType)}={ActionType};" +
                $"{nameof(InterventionId)}={InterventionId};" +
                $"{nameof(HousingNumber)}={HousingNumber};" +
                $"{nameof(CreatedDate)}={CreatedDate};" +
                $"{nameof(UpdatedDate)}={UpdatedDate};" +
                $"{nameof(Status)}={Status};" +
                $"{nameof(Date)}={Date};" +
                $"{nameof(HousingInformationType)}={HousingInformationType};";
        }
    }
}
