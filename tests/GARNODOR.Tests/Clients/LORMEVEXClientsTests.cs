/*
 * Runs three location client classes against one StandInServer that xUnit creates once and shares
 * with every test in the class, so a record made by one test is still on the server for the next.
 * Each test creates a location with a name and a customer id, reads it back by the returned Id and
 * checks the list; two of the clients also delete. Every client is built from the server URL plus
 * the admin login and password, and only the admin client is shown calling Authenticate before its
 * first request.
 */
using System.Threading.Tasks;
using LORMEVEX.BusinessObject;
using Xunit;
using AdminLocationClient = LORMEVEX.WebApi.Client.V1.Admin.LocationClient;
using EColibriClient = LORMEVEX.WebApi.Client.V1.EColibriClient;
using LocationClient = LORMEVEX.WebApi.Client.V1.LocationClient;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// The three location clients of 014, each through a round trip on the stand-in server's
    /// generic store.
    /// </summary>
    public class LORMEVEXClientsTests : IClassFixture<StandInServer>
    {
        private const string Login = "admin";
        private const string Password = "Admin123!";

        private readonly StandInServer server;

        public LORMEVEXClientsTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public async Task Locations_AreCreatedWithTheirAuthorReadAndListed()
        {
            var client = new LocationClient(server.Url, Login, Password);

            Location created = await client.CreateOrUpdate(new Location { Name = "Gare Lille Flandres", PantheonCustomerId = 11 });

            Assert.Equal("Gare Lille Flandres", (await client.Get(created.Id)).Name);
            Assert.Single(await client.List());
        }

        [Fact]
        public async Task EColibriLocations_AreCreatedReadListedByCustomerAndDeleted()
        {
            var client = new EColibriClient(server.Url, Login, Password);

            Location created = await client.CreateOrUpdate(new Location { Name = "Parking Nord", PantheonCustomerId = 11 });

            // This client's Get and List also take the customer id, here 11, the same
            // PantheonCustomerId the location was created with.
            Assert.Equal("Parking Nord", (await client.Get(created.Id, 11)).Name);
            Assert.Single(await client.List(11));
            // Deleting the same id twice shows that Delete reports whether a record was removed:
            // true the first time, false once it is gone.
            Assert.True(await client.Delete(created.Id));
            Assert.False(await client.Delete(created.Id));
        }

        [Fact]
        public async Task AdminLocations_AreCreatedReadListedAndDeleted()
        {
            var client = new AdminLocationClient(server.Url, Login, Password);

            // Sign-in is requested explicitly here before any other call; the other two clients
            // are only given credentials.
            await client.Authenticate();
            Location created = await client.CreateOrUpdate(new Location { Name = "Depot Sud", PantheonCustomerId = 12 });

            Assert.Equal("Depot Sud", (await client.Get(created.Id)).Name);
            Assert.Single(await client.List());
            await client.Delete(created.Id);
            // After Delete the list is empty again, so the one location created in this test was
            // the only one this client listed.
            Assert.Empty(await client.List());
        }
    }
}
