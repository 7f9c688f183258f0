/*
 * Wraps one HousingActionHistoryEntity as a business object. It copies the entity's values into
 * properties, lets callers change them, and turns them back into a new entity or a log string.
 * Every property setter stores its value through NotifyObjectExpression.Set. Both constructors
 * attach a HousingActionHistoryValidation as the validation service. The usual path is: entity
 * into the constructor, edits through the properties, then CreateEntity for an entity holding the
 * current values. ToString also reads CreatedDate and UpdatedDate from the base class.
 */
using System;
using GARNODOR.Entities;
using GARNODOR.BusinessObject;
using DaldeZo.Library.Notify;
using GARNODOR.BusinessObject.Validation;
using EMobility.Entities;

namespace GARNODOR.BusinessObject
{
    /// <summary>
    /// Holds one housing action, linked to an intervention by InterventionId and to a housing by
    /// HousingNumber, with its action type, status and optional error details.
    /// </summary>
    public class HousingActionHistory : BaseBusinessObject<HousingActionHistoryEntity>
    {
        #region field

        private int id;
        private HousingActionTypeEntity actionType;
        private string housingNumber;
        private int interventionId;
        private HousingActionStatusEntity status;
        /// <summary>
        /// Nullable, so an entry can carry no error type at all; ToString then prints nothing after
        /// ErrorType=.
        /// </summary>
        private ValidationInterventionExceptionType? errorType;
        private string housingError;
        /// <summary>
        /// Nullable like errorType; it is copied in both directions even when it holds no value.
        /// </summary>
        private HousingInformationEntityType? housingInformationType;

        #endregion


        #region constructor
        public HousingActionHistory()
        {
            // Set in both constructors, so the object has a validator whichever way it is built.
            base.ValidationService = new HousingActionHistoryValidation();
        }
        /// <summary>
        /// The entity is also passed to the base constructor before its values are copied into this
        /// object.
        /// </summary>
        public HousingActionHistory(HousingActionHistoryEntity entity)
            : base(entity)
        {
            base.ValidationService = new HousingActionHistoryValidation();
            this.Id = entity.Id;
            this.Status = entity.Status;
            this.ActionType = entity.ActionType;
            this.InterventionId = entity.InterventionId;
            this.HousingNumber = entity.HousingNumber;
            // ErrorType and HousingError are written to their backing fields directly rather than
            // through their setters, so NotifyObjectExpression.Set is not called for these two.
            this.errorType = entity.ErrorType;
            this.housingError = entity.HousingError;
            this.HousingInformationType = entity.HousingInformationType;
        }

        #endregion
        #region properties
        public int Id
        {
            get { return this.id; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.id, value, nameof(Id));
            }
        }

        public HousingActionTypeEntity ActionType
        {
            get { return this.actionType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.actionType, value, nameof(ActionType));
            }
        }

        public string HousingNumber
        {
            get { return this.housingNumber; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.housingNumber, value, nameof(HousingNumber));
            }
        }

        public int InterventionId
        {
            get { return this.interventionId; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.interventionId, value, nameof(InterventionId));
            }
        }

        public HousingActionStatusEntity Status
        {
            get { return this.status; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.status, value, nameof(Status));
            }
        }

        public ValidationInterventionExceptionType? ErrorType
        {
            get { return this.errorType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.errorType, value, nameof(ErrorType));
            }
        }
        public string HousingError
        {
            get { return this.housingError; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.housingError, value, nameof(HousingError));
            }
        }

        public HousingInformationEntityType? HousingInformationType
        {
            get { return this.housingInformationType; }
            set
            {
                NotifyObjectExpression.Set(this, ref this.housingInformationType, value, nameof(HousingInformationType));
            }
        }

        #endregion
        #region public method

        /// <summary>
        /// Builds a fresh entity from the eight current property values on each call, so
        /// reassigning a property afterwards does not change an entity already returned.
        /// </summary>
        public override HousingActionHistoryEntity CreateEntity()
        {
            return new HousingActionHistoryEntity()
            {
                Id = this.Id,
                ActionType = this.ActionType,
                Status = this.Status,
                InterventionId = this.InterventionId,
                HousingNumber = this.HousingNumber,
                ErrorType = this.ErrorType,
                HousingError = this.HousingError,
                HousingInformationType = this.HousingInformationType
            };
        }

        public override string ToString()
        {
            // Produces Name=value pairs, each ended by a semicolon, including a trailing one, e.g.
            // Id=5;ActionType=...;InterventionId=12;. A null string or an empty nullable prints as
            // nothing, as in ErrorType=;.
            return String.Format("{0}={1};", "Id", this.Id) +
                String.Format("{0}={1};", "ActionType", this.ActionType) +
                String.Format("{0}={1};", "InterventionId", this.InterventionId) +
                "HousingNumber=" + this.HousingNumber + ";" +
                String.Format("{0}={1};", "CreatedDate", this.CreatedDate) +
                String.Format("{0}={1};", "UpdatedDate", this.UpdatedDate) +
                String.Format("{0}={1};", "Status", this.Status) +
                String.Format("{0}={1};", "ErrorType", this.ErrorType) +
                "HousingError=" + this.HousingError + ";" +
                String.Format("{0}={1};", "HousingInformationType", this.HousingInformationType);
        }

        #endregion
    }
}
