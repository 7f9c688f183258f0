/*
 * Carries optional criteria for a location search: free text, customer id, location type, active
 * and deleted flags, sort descriptors, and Skip and Take paging counts. Every member is nullable
 * or a reference, and nothing here interprets or validates them.
 */
using System.Collections.Generic;
using LORMEVEX.Entities;
using DaldeZo.Library.Sort;

namespace LORMEVEX.BusinessObject
{
    public class LocationSearchParameter
    {
        #region Constructors
        public LocationSearchParameter()
        {
        }       
        #endregion

        #region Properties
        public string SearchValue { get; set; }
        public short? PantheonCustomerId { get; set; }
        public LocationTypeEntityEnum? LocationType { get; set; }
        public bool? Active { get; set; }
        public bool? Deleted { get; set; }
        public IEnumerable<SortDescriptor> SortDescriptor { get; set; }
        public int? Skip { get; set; }
        public int? Take { get; set; }
        #endregion
    }
}
