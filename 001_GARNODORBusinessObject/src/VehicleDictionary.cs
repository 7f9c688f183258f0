/*
 * Maps integer keys to strings for one customer id.
 */
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
  public class VehicleDictionary
  {
    public short PantheonCustomerId { get; set; }
    public Dictionary<int, string> Dictionary { get; set; }
  }
}
