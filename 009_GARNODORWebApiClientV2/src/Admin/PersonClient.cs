/*
 * Manages persons on the V2 admin Persons route. Create-or-update and delete each have a separate
 * Admin variant on its own sub-route. Lookups exist by numeric id and by name, alongside history
 * and two list orders. Every method deserializes the response as is, with no check for an empty
 * response.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class PersonClient : BaseClient
    {	
        #region Constructor		

        public PersonClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Persons", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<Person> CreateOrUpdate(Person itemToCreateOrUpdate)
        {
            string json = await WebApiClient.Post(string.Empty, itemToCreateOrUpdate);
            return json.Deserialize<Person>();
        }

        public async Task<Person> CreateOrUpdateAdmin(Person itemToCreateOrUpdate)
        {
            string json = await WebApiClient.Post("CreateOrUpdateAdmin", itemToCreateOrUpdate);
            return json.Deserialize<Person>();
        }

        /// <summary>
        /// Plain delete uses the id alone as the route. DeleteAdmin appends /DeleteAdmin, so id 9
        /// becomes 9/DeleteAdmin.
        /// </summary>
        public async Task<Person> Delete(int id)
        {
            string json = await WebApiClient.Delete(id.ToString());
            return json.Deserialize<Person>();
        }

        public async Task<Person> DeleteAdmin(int id)
        {
            string json = await WebApiClient.Delete(id + "/DeleteAdmin");
            return json.Deserialize<Person>();
        }

        /// <summary>
        /// Both Get overloads put the key in the second argument with an empty first segment, so an
        /// id and a name reach the same route shape. The compiler picks the overload from the
        /// argument type.
        /// </summary>
        public async Task<Person> Get(int id)
        {
            string json = await WebApiClient.Get(string.Empty, id.ToString());
            return json.Deserialize<Person>();
        }

        public async Task<Person> Get(string name)
        {
            string json = await WebApiClient.Get(string.Empty, name);
            return json.Deserialize<Person>();
        }

        public async Task<List<ObjectHistoric>> GetHistoric(int id)
        {
            string json = await WebApiClient.Get(id + "/Historic");
            return json.Deserialize<List<ObjectHistoric>>();
        }

        public async Task<List<Person>> List()
        {
            string json = await WebApiClient.Get(string.Empty, string.Empty);
            return json.Deserialize<List<Person>>();
        }

        /// <summary>
        /// The ordering comes from a dedicated route name rather than a query, with an empty second
        /// argument.
        /// </summary>
        public async Task<List<Person>> ListOrderedByCreatedDateOrUpdatedDate()
        {
            string json = await WebApiClient.Get("ListPersonOrderedByCreatedDateOrUpdatedDate", string.Empty);
            return json.Deserialize<List<Person>>();
        }

        #endregion
    }
}
