/*
 * Carries a housing number, an intervention code and a success flag, filled through the
 * three-argument constructor or property by property. Its auto-properties do not go through
 * NotifyObjectExpression.Set, unlike the business objects beside it.
 */
using GARNODOR.Entities;
using GARNODOR.BusinessObject;
using DaldeZo.Library.Notify;

namespace GARNODOR.BusinessObject
{
    public class HousingActionParameter : NotifyObject
    {
        #region constructor
        public HousingActionParameter()
        {
        }
        public HousingActionParameter(string housingNumber, string interventionCode, bool isSuccess)
        {
            this.HousingNumber = housingNumber;
            this.InterventionCode = interventionCode;
            this.IsSuccess = isSuccess;
        }
        #endregion
        #region properties
        public string HousingNumber { get; set; }

        public string InterventionCode { get; set; }

        public bool IsSuccess { get; set; }
        #endregion
    }
}
