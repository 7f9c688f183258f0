/*
 * Holds one statistic, either as a single integer Value or as a string dictionary, tagged by Type.
 */
using System;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class InterventionsStatistics
    {
        public InterventionsStatistics()
        {
            // The integer overload keeps this empty dictionary, while the dictionary overload
            // replaces it with the caller's instance, even if that is null.
            Values = new Dictionary<string, string>();
        }

        public InterventionsStatistics(InterventionsStatisticsType type, Dictionary<string, string> values) : this()
        {
            Type = type;
            Values = values;
        }

        public InterventionsStatistics(InterventionsStatisticsType type, int value) : this()
        {
            Type = type;
            Value = value;
        }

        public InterventionsStatisticsType Type { get; set; }
        public int Value { get; set; }
        public  Dictionary<string, string> Values { get; set; }
    }
}
