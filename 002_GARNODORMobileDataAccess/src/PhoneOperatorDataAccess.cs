using System.Collections.Generic;
using System.Threading.Tasks;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using GARNODOR.BusinessObject;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Class for phone operator
    /// </summary>
    public class PhoneOperatorDataAccess : IPhoneOperatorDataAccess
    {
        /// <summary>
        /// The API client.
        /// </summary>
        private PhoneOperatorClient phoneOperatorClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneOperatorDataAccess"/> class.
        /// </summary>
        public PhoneOperatorDataAccess(PhoneOperatorClient phoneOperatorClient)
        {
            // This class does not derive from the base data access class. A null client only fails
            // when List is called.
            this.phoneOperatorClient = phoneOperatorClient;
        }

        #region IPhoneOperatorDataAccess Implementation

        /// <summary>
        /// List all the phone operator
        /// </summary>
        /// <returns>The list of phone operator</returns>
        public async Task<List<PhoneOperator>> List()
        {
            // The list comes straight from the client, with no sorting or caching here.
            return await phoneOperatorClient.List();
        }

        #endregion
    }
}
