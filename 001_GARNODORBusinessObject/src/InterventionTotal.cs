/*
 * A plain data holder with no logic; the empty constructor initializes nothing, so
 * InterventionTypeNumber is null until assigned.
 */
using GARNODOR.Entities;
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class InterventionTotal
    { 
        public short PantheonCustomerId { get; set; }
        public string CustomerName { get; set; }
        public string OrganizationName { get; set; }
        public List<Type> InterventionTypeNumber { get; set; }

        public InterventionTotal()
        {
        }
    }
}
