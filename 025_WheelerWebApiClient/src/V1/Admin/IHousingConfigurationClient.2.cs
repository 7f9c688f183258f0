/*
 * Declares asynchronous operations for housing configurations, which are keyed by Int16 ids here
 * while the registration lookup takes an int.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IHousingConfigurationClient
    {
        Task<BusinessObject.HousingConfiguration> CreateOrUpdate(BusinessObject.HousingConfiguration itemToCreateOrUpdate);
        Task<BusinessObject.HousingConfiguration> Get(Int16 id);
        Task<BusinessObject.HousingConfiguration> GetFromRegistrationId(int id);
        /// <summary>
        /// History comes back as one string rather than typed objects.
        /// </summary>
        Task<string> GetHistory(Int16 id);
        Task<List<BusinessObject.HousingConfiguration>> List();
    }
}
