/*
 * Labels a count with one descriptor: a name, an intervention type or a license type. Each
 * non-default constructor sets Number and exactly one descriptor, leaving the other two null. The
 * parameterless one leaves all of them unset.
 */
using GARNODOR.Entities;
using System;

namespace GARNODOR.BusinessObject
{
    public class Type
    {
        public string Name { get; set; }
        public int Number { get; set; }
        public InterventionType? InterventionTypeValue { get; set; }
        public LicenseType ? LicenseType { get; set; }

        public Type()
        {
        }

        public Type(InterventionType interventionType, int number)
        {
            InterventionTypeValue = interventionType;
            Number = number;
        }

        public Type(string name, int number)
        {
            Name = name;
            Number = number;
        }
        public Type(LicenseType licenseType, int number)
        {
            LicenseType = licenseType;
            Number = number;
        }
    }
}
