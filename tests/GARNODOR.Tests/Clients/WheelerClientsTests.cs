/*
 * Runs each vehicle catalogue client, built from the server URL and admin credentials, through its
 * calls on one StandInServer shared by the class. Most tests create a record with one
 * distinguishing field, then read it back by Id or find it in a list. Lookups by ids such as 101
 * and 201 are only shown returning null or an empty list, not throwing. Three clients are brought
 * in under aliases from other namespaces, since the same class names are also used by the other
 * client tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wheeler.BusinessObject;
using Wheeler.WebApi.Client.V1.Admin;
using Xunit;
using EColibriClient = Wheeler.WebApi.Client.V3.EColibriClient;
using EMobilityClient = Wheeler.WebApi.Client.V3.EMobilityClient;
using GARNODORClient = Wheeler.WebApi.Client.V1.GARNODORClient;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// The eleven vehicle catalogue clients of 025, each through its jobs on the stand-in server's
    /// generic store.
    /// </summary>
    public class WheelerClientsTests : IClassFixture<StandInServer>
    {
        private const string Login = "admin";
        private const string Password = "Admin123!";

        private readonly StandInServer server;

        public WheelerClientsTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public async Task Brands_AreCreatedListedAndRead()
        {
            var client = new BrandClient(server.Url, Login, Password);

            await client.CreateOrUpdate(new Brand { Name = "Renault" });
            // CreateOrUpdate's result is not used, so the id comes from the list, and Single also
            // checks that exactly one brand exists.
            Brand kept = (await client.List()).Single();

            Assert.Equal("Renault", (await client.Get(kept.Id)).Name);
        }

        [Fact]
        public async Task Files_AreCreatedListedAndRead()
        {
            var client = new FileClient(server.Url, Login, Password);

            // File here is the catalogue type from the imported BusinessObject namespace, with a
            // Name and a byte-array Content.
            await client.CreateOrUpdate(new File { Name = "manual.pdf", Content = new byte[] { 37, 80, 68, 70 } });
            File kept = (await client.List()).Single();

            // The content is compared element by element, so the bytes must survive the round trip
            // unchanged.
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, (await client.Get(kept.Id)).Content);
        }

        [Fact]
        public async Task HousingConfigurations_AreCreatedReadAndListed()
        {
            var client = new HousingConfigurationClient(server.Url, Login, Password);

            HousingConfiguration created = await client.CreateOrUpdate(new HousingConfiguration { Name = "Zoe CAN" });

            Assert.Equal("Zoe CAN", (await client.Get(created.Id)).Name);
            Assert.Single(await client.List());
        }

        [Fact]
        public async Task HousingConfigurationVehicles_AreReplacedAndListed()
        {
            var client = new HousingConfigurationVehicleClient(server.Url, Login, Password);

            // Replaces the vehicles of configuration 1 with the ids 101 and 102.
            await client.DeleteAndCreate(1, new List<int> { 101, 102 });

            // The test checks only that the replacement call succeeds and that ListVehicleId
            // returns an empty list.
            Assert.Empty(await client.ListVehicleId());
        }

        [Fact]
        public async Task ImportFiles_AreListedAndRead()
        {
            var client = new ImportFileClient(server.Url, Login, Password);

            Assert.Empty(await client.List());
            // Nothing has been imported, so the list is empty and reading id 1 gives null rather
            // than an exception.
            Assert.Null(await client.Get(1));
        }

        [Fact]
        public async Task Registrations_AreCreatedForAVehicleAndRead()
        {
            var client = new RegistrationClient(server.Url, Login, Password);

            // The second argument, 101, is the vehicle the registration is created for; the
            // returned Id is then activated and read back.
            Registration created = await client.CreateOrUpdate(new Registration { Number = "CD-234-EF" }, 101);
            await client.ActivateRegistration(created.Id);

            Assert.Equal("CD-234-EF", (await client.Get(created.Id)).Number);
        }

        [Fact]
        public async Task Vehicles_AreCreatedReadAndListed()
        {
            var client = new VehicleClient(server.Url, Login, Password);

            Vehicle created = await client.CreateOrUpdate(new Vehicle { CommercialName = "Zoe" });

            Assert.Equal("Zoe", (await client.Get(created.Id)).CommercialName);
            // Listing by a list holding only the new id returns exactly that one vehicle.
            Assert.Single(await client.ListFromIdList(new List<int> { created.Id }));
        }

        [Fact]
        public async Task VehicleModels_AreCreatedReadAndListed()
        {
            var client = new VehicleModelClient(server.Url, Login, Password);

            VehicleModel created = await client.CreateOrUpdate(new VehicleModel { Name = "Zoe R110" });

            Assert.Equal("Zoe R110", (await client.Get(created.Id)).Name);
            Assert.Single(await client.ListFromIdList(new List<int> { created.Id }));
        }

        [Fact]
        public async Task EBis_LooksUpRegistrationsAndFiles()
        {
            var client = new GARNODORClient(server.Url, Login, Password);

            Assert.Null(await client.GetRegistrationFromId(201));
            Assert.Null(await client.GetFile(1));
            // The dictionary lookup also gives null, not an empty dictionary.
            Assert.Null(await client.DictionaryRegistrationIdNumber(new List<int> { 201 }));
        }

        [Fact]
        public async Task EColibri_ActivatesAVehicleAndLooksUpRegistrations()
        {
            var client = new EColibriClient(server.Url, Login, Password);

            // Activation returns nothing, so the test only requires that it does not throw.
            await client.ActivateVehicle(101);

            Assert.Null(await client.GetRegistrationFromNumber("AB-123-CD"));
        }

        [Fact]
        public async Task EMobility_LooksUpARegistrationAndItsConfiguration()
        {
            var client = new EMobilityClient(server.Url, Login, Password);

            Assert.Null(await client.GetRegistration(201));
            // Both lookups for registration 201 give null rather than an error.
            Assert.Null(await client.GetConfigurationFromRegistrationId(201));
        }
    }
}
