/*
 * Looks up the booking tied to an intervention by posting the whole intervention to the V2 admin
 * Booking route.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class BookingClient : BaseClient
    {
        public BookingClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Booking", token)
        {
        }

        /// <summary>
        /// global:: makes EMobility resolve from the root namespace. Without it, the name would
        /// bind to the GARNODOR.WebApi.Client.V2.EMobility namespace declared beside this one.
        /// </summary>
        public async Task<global::EMobility.BusinessObject.Booking> GetBooking(Intervention intervention)
        {
            string json = await WebApiClient.Post(string.Empty, intervention);
            // A null or empty response yields null rather than reaching Deserialize.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<global::EMobility.BusinessObject.Booking>();
        }
    }
}
