/*
 * Exercises the admin and box clients that sign in with a login and password instead of a token,
 * against the shared StandInServer fixture. Most facts write through a client, read the item back
 * through List or Get of that same client, and compare one field. The others only check that their
 * calls complete without throwing. Single and Assert.Single require each listing they wrap to hold
 * exactly one item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EMobility.BusinessObject;
using EMobility.Entities;
using EMobility.WebService.WebApi.Client.V1;
using EMobility.WebService.WebApi.Client.V1.Admin;
using Xunit;
using AdminDialerClient = EMobility.WebService.WebApi.Client.V1.Admin.DialerClient;
using DialerClient = EMobility.WebService.WebApi.Client.V1.DialerClient;
using EColibriClient = EMobility.WebService.WebApi.Client.V9.EColibriClient;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// Each client of 012, signing in with its own login and password, through its jobs on the
    /// stand-in server's generic store.
    /// </summary>
    public class EMobilityClientsTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// Every client in the class signs in with this one account.
        /// </summary>
        private const string Login = "admin";
        private const string Password = "Admin123!";

        private readonly StandInServer server;

        public EMobilityClientsTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Declared as a property, so each use builds a new BookingParameter for box ODE-0001,
        /// housing type TC and booking B1.
        /// </summary>
        private static BookingParameter Parameter => new BookingParameter("ODE-0001", HousingTypeEntityEnum.TC, "B1");

        [Fact]
        public async Task Bookings_AreUpdatedReadAndListed()
        {
            var client = new BookingClient(server.Url, Login, Password);

            // After the status update, exactly one booking must be listed under housing 1, and its
            // id reads back as B1.
            await client.UpdateStatus(new Booking { BookingCode = "B1", Status = BookingEntityStatusEnum.STARTED });

            Booking kept = (await client.ListFromHousingId(1)).Single();
            Assert.Equal("B1", (await client.Get(kept.Id)).BookingCode);
        }

        [Fact]
        public async Task AdminDialers_AreCreatedListedAndRead()
        {
            var client = new AdminDialerClient(server.Url, Login, Password);

            // Created without an id. The id comes from the listing and is then used for Get.
            await client.CreateOrUpdate(new Dialer { Name = "Dialer A", Number = "0612345678" });

            Dialer kept = (await client.List()).Single();
            Assert.Equal("Dialer A", (await client.Get(kept.Id)).Name);
        }

        [Fact]
        public async Task Housings_AreCreatedListedReadAndGetKilometers()
        {
            var client = new HousingClient(server.Url, Login, Password);

            await client.CreateOrUpdate(new Housing { Number = "ODE-0100" });
            Housing kept = (await client.List()).Single();
            // SetKilometer uses the id read from the listing, so it depends on the created housing
            // being listed first.
            await client.SetKilometer(kept.Id, 12345);

            Assert.Equal("ODE-0100", (await client.Get(kept.Id)).Number);
        }

        [Fact]
        public async Task HousingGroups_AreCreatedListedAndRead()
        {
            var client = new HousingGroupClient(server.Url, Login, Password);

            await client.CreateOrUpdate(new HousingGroup { Name = "Pilot" });
            HousingGroup kept = (await client.List()).Single();
            // SetDefault is called on the listed group before Get; only the name is asserted.
            await client.SetDefault(kept.Id);

            Assert.Equal("Pilot", (await client.Get(kept.Id)).Name);
        }

        [Fact]
        public async Task HousingMessages_AreListedAndDeleted()
        {
            var client = new HousingMessageClient(server.Url, Login, Password);

            // The messages of housing 1, listed with 10 and 0 as the last two arguments, must be
            // empty. Delete then only has to complete.
            Assert.Empty(await client.ListFromHousingId(1, 10, 0));
            await client.Delete(1);
        }

        [Fact]
        public async Task HousingStructures_AreCreatedReadAndListed()
        {
            var client = new HousingStructureClient(server.Url, Login, Password);

            // CreateOrUpdate returns the stored structure, whose id is then read back with Get.
            HousingStructure created = await client.CreateOrUpdate(new HousingStructure());

            Assert.Equal(created.Id, (await client.Get(created.Id)).Id);
            Assert.Single(await client.List(false));
        }

        [Fact]
        public async Task HousingTypes_AreKeptAndRead()
        {
            var client = new HousingTypeClient(server.Url, Login, Password);

            // SetMessagePassword stores a housing type with Id 1, which Get and List then return.
            await client.SetMessagePassword(new HousingType { Id = 1 });

            Assert.Equal(1, (await client.Get(1)).Id);
            Assert.Single(await client.List());
        }

        [Fact]
        public async Task HousingVersions_AreCreatedReadAndListed()
        {
            var client = new HousingVersionClient(server.Url, Login, Password);

            await client.CreateOrUpdate(new HousingVersion { Changelog = "First release" });
            // Versions are listed and read without their file.
            HousingVersion kept = (await client.ListWithoutFile(false)).Single();

            Assert.Equal("First release", (await client.GetWithoutFile(kept.Id)).Changelog);
        }

        [Fact]
        public async Task HousingVersionGroups_AreReplacedAndListed()
        {
            var client = new HousingVersionHousingGroupClient(server.Url, Login, Password);

            await client.DeleteAndCreate(1, new List<short> { 1, 2 });

            Assert.Empty(await client.ListFromHousingVersionId(1));
        }

        [Fact]
        public async Task Requests_AreUpdatedReadAndRetried()
        {
            var client = new RequestClient(server.Url, Login, Password);

            await client.Update(new Request { Status = default });
            Request kept = (await client.ListFromHousingId(1, 10, 0)).Single();
            // RetryRequest gets the request read back from the listing, a token string and an
            // expiry one hour ahead.
            await client.RetryRequest(kept, "retry-token", System.DateTime.Now.AddHours(1));

            Assert.Equal(kept.Id, (await client.Get(kept.Id)).Id);
        }

        [Fact]
        public async Task Dialer_CreatesItselfAndItsHousingLinks()
        {
            var client = new DialerClient(server.Url, Login, Password);

            // CreateOrUpdate returns null here. The calls after it only have to complete without
            // throwing.
            Assert.Null(await client.CreateOrUpdate("Dialer B", "0698765432"));
            await client.CreateDialerHousing(1, 2, default);
            await client.UpdateHousingMessageConfirmDate(new HousingMessage { Id = 3 });
        }

        [Fact]
        public async Task EColibri_AddsAHousingAndSendsItsCommands()
        {
            var client = new EColibriClient(server.Url, Login, Password);

            // AddHousing must return a housing with a non-zero id.
            Assert.NotEqual(0, (await client.AddHousing(new Housing { Number = "TC-0200" }, HousingTypeEntityEnum.TC)).Id);
            await client.AddBooking(Parameter);
            await client.RequestOpenVehicle(Parameter);
            await client.RequestImmobilizerEnable(Parameter, true);
            await client.SetHousingIsInstalled("TC-0200", HousingTypeEntityEnum.TC, true);
        }

        [Fact]
        public async Task EBis_AddsAHousingAndSendsItsCommands()
        {
            var client = new GARNODORClient(server.Url, Login, Password);

            Assert.NotEqual(0, (await client.AddHousing(new Housing { Number = "TC-0300" }, HousingTypeEntityEnum.TC)).Id);
            await client.AddBooking(Parameter);
            await client.RequestCloseVehicle(Parameter);
            await client.SetKilometer(Parameter);
            // No booking B1 is returned for TC-0300.
            Assert.Null(await client.GetBooking("TC-0300", HousingTypeEntityEnum.TC, "B1"));
        }

        [Fact]
        public async Task HousingManagement_AddsAHousingReadsItBackAndSendsItsCommands()
        {
            var client = new HousingManagementClient(server.Url, Login, Password);

            Housing added = await client.AddHousing(new Housing { Number = "TC-0400" }, HousingTypeEntityEnum.TC);
            await client.RequestStartBooking(Parameter);

            // The housing is read back by the id AddHousing returned, both on its own and through
            // the id-list lookup.
            Assert.Equal("TC-0400", (await client.GetHousing(added.Id)).Number);
            Assert.Single(await client.ListHousingFromIdList(new List<int> { added.Id }));
        }
    }
}
