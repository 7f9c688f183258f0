/*
 * Observable per-customer distribution figures: customer id and name, organization, vehicle count,
 * and two lists of Type entries, one by housing type and one by operator. All properties store
 * through the base Set. The parameterless constructor leaves the lists null and the counts at
 * zero.
 */
using DaldeZo.Library.Notify;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class Distribution : NotifyObject
    {
        private int customer;

        private string customerName;

        private List<Type> housingTypeNumber;

        private List<Type> operatorNumber;

        private int vehicleNumber;

        private string organizationName;

        public Distribution()
        {
        }

        /// <summary>
        /// Keeps the list references it is given, so the object shares the lists with the caller
        /// rather than copying them.
        /// </summary>
        public Distribution(int customer, string customerName, string billingNumber, List<Type> housingTypeNumber, List<Type> operatorNumber, int vehicleNumber, string organizationName)
        {
            Customer = customer;
            CustomerName = customerName;
            HousingTypeNumber = housingTypeNumber;
            OperatorNumber = operatorNumber;
            VehicleNumber = vehicleNumber;
            OrganizationName = organizationName;
        }

        public int Customer { get => customer; set => Set(ref customer, value); }

        public string CustomerName { get => customerName; set => Set(ref customerName, value); }

        public List<Type> HousingTypeNumber { get => housingTypeNumber; set => Set(ref housingTypeNumber, value); }

        public List<Type> OperatorNumber { get => operatorNumber; set => Set(ref operatorNumber, value); }

        public int VehicleNumber { get => vehicleNumber; set => Set(ref vehicleNumber, value); }

        public string OrganizationName { get => organizationName; set => Set(ref organizationName, value); }
    }
}
