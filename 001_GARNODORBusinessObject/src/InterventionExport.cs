/*
 * Pairs a list of Intervention objects with a list of InterventionTotal values for one export. The
 * constructor stores both list references as given, without copying them or checking for null.
 */
using System.Collections.Generic;
using LORMEVEX.BusinessObject;

namespace GARNODOR.BusinessObject
{
    public class InterventionExport
    {
        #region constructor

        public InterventionExport()
        {
        }

        public InterventionExport(List<Intervention> interventions, List<InterventionTotal> interventionTotals)
        {
            this.Interventions = interventions;
            this.InterventionTotal = interventionTotals;
        }

        #endregion

        #region properties

        public List<Intervention> Interventions { get; set; }
        public List<InterventionTotal> InterventionTotal { get; set; }

        #endregion
    }
}
