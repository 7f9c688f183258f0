/*
 * Request data pairing a housing action type with an intervention.
 */
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
  public class VerifyOpenCloseGetRequest
  {
    public HousingActionTypeEntity HousingActionType { get; set; }
    public Intervention Intervention { get; set; }    
  }
}
