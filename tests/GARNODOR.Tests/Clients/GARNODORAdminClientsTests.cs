using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.IdentityModel;
using GARNODOR.Tests.WebApiClient;
using GARNODOR.WebApi.Client.V2;
using LORMEVEX.BusinessObject;
using Xunit;
using HousingInformation = EMobility.BusinessObject.HousingInformation;
using Admin = GARNODOR.WebApi.Client.V2.Admin;
using EColibriClient = GARNODOR.WebApi.Client.V4.Ecolibri.EColibriClient;
using GARNODORClient = GARNODOR.WebApi.Client.V2.EMobility.GARNODORClient;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// The back-office clients of 009, the box confirmations and the e-Colibri planning client,
    /// each through its jobs on the stand-in server (its generic store for these routes).
    /// </summary>
    public class GARNODORAdminClientsTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer server;

        public GARNODORAdminClientsTests(StandInServer server)
        {
            this.server = server;
        }

        private Task<string> Token() => server.SignIn("admin", "Admin123!");

        [Fact]
        public async Task Interventions_AreCreatedReadUpdatedListedAndDeleted()
        {
            var client = new Admin.InterventionClient(server.Url, await Token());

            Intervention created = await client.Create(new Intervention { Type = InterventionType.Delivery, IdClient = 11 });
            created.Note = "Call before";
            await client.Update(created.Id, created);

            Assert.Equal("Call before", (await client.Get(created.Id, true)).Note);
            Assert.Single(await client.List(DateTime.Today, DateTime.Today.AddDays(7)));
            Assert.Equal(created.Id, (await client.Delete(created.Id, "Cancelled")).Id);
            Assert.Null(await client.Get(created.Id, false));
        }

        [Fact]
        public async Task Interventions_QueryValues_ReachTheServerAsWritten()
        {
            var queries = new List<NameValueCollection>();
            using var loopback = new LoopbackServer(context => { queries.Add(context.Request.QueryString); return "null"; });
            var client = new Admin.InterventionClient(loopback.Url, string.Empty);
            // A local date's round-trip form ends with its offset, such as +01:00.
            DateTime start = DateTime.Now;

            await client.List(start, start.AddDays(7));
            await client.Delete(1, "Tyres & rims #2 + 50%");

            Assert.Equal(start, DateTime.Parse(queries[0]["startDate"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
            Assert.Equal("Tyres & rims #2 + 50%", queries[1]["comment"]);
        }

        [Fact]
        public async Task Persons_AreCreatedReadListedAndDeleted()
        {
            var client = new Admin.PersonClient(server.Url, await Token());

            Person created = await client.CreateOrUpdate(new Person { Name = "Petit", FirstName = "Luc", Role = RoleType.Technician });

            Assert.Equal("Petit", (await client.Get(created.Id)).Name);
            Assert.Single(await client.List());
            Assert.Equal("Petit", (await client.Delete(created.Id)).Name);
            Assert.Empty(await client.List());
        }

        [Fact]
        public async Task Customers_AreReadFromWhatWasKept()
        {
            var client = new Admin.CustomerClient(server.Url, await Token());

            Assert.Empty(await client.List());
            Assert.Null(await client.Get(11));
        }

        [Fact]
        public async Task CustomerGroups_AreCreatedReadUpdatedListedAndDeleted()
        {
            var client = new Admin.CustomerGroupClient(server.Url, await Token());

            CustomerGroup created = await client.Create(new CustomerGroup { Name = "North" });
            created.Description = "Northern customers";
            await client.Update(created.Id, created);

            Assert.Equal("Northern customers", (await client.Get(created.Id)).Description);
            Assert.Single(await client.List());
            await client.Delete(created.Id);
            Assert.Null(await client.Get(created.Id));
        }

        [Fact]
        public async Task Ecoboxes_AreCreatedReadUpdatedListedAndDeleted()
        {
            var client = new Admin.EcoboxClient(server.Url, await Token());

            Ecobox created = await client.Create(new Ecobox { Name = "ECO-1" });
            created.IsRenting = true;
            await client.Update(created.Id, created);

            Assert.True((await client.Get(created.Id)).IsRenting);
            Assert.Single(await client.List());
            Assert.Equal("ECO-1", (await client.Delete(created.Id)).Name);
            Assert.Empty(await client.List());
        }

        [Fact]
        public async Task Billings_AnswerTheirExports()
        {
            var client = new Admin.BillingClient(server.Url, await Token());

            Assert.Empty(await client.GetExportInformations(new BillingExportPostRequest()));
            Assert.Null(await client.GetExportDistribution());
        }

        [Fact]
        public async Task Locations_AreCreatedReadAndListed()
        {
            var client = new Admin.LocationClient(server.Url, await Token());

            LocationBase created = await client.CreateOrUpdate(new Location { Name = "Depot Lille", PantheonCustomerId = 11 });

            Assert.Equal("Depot Lille", (await client.Get(created.Id)).Name);
            Assert.Single(await client.List(11));
        }

        [Fact]
        public async Task Materials_AreListed()
        {
            var client = new Admin.MaterialClient(server.Url, await Token());

            Assert.Empty(await client.List());
            Assert.Empty(await client.ListFromHousing("ODE"));
        }

        [Fact]
        public async Task Booking_OfAnInterventionIsAsked()
        {
            var client = new Admin.BookingClient(server.Url, await Token());

            Assert.NotNull(await client.GetBooking(new Intervention { Id = 101, StartDate = DateTime.Today }));
        }

        [Fact]
        public async Task Roles_AreTheRoleNamesById()
        {
            Dictionary<string, string> roles = await new Admin.RoleClient(server.Url, await Token()).List();

            Assert.Equal(nameof(RoleType.Technician), roles[((int)RoleType.Technician).ToString()]);
        }

        [Fact]
        public async Task PhoneOperators_AreListed()
        {
            Assert.Empty(await new Admin.PhoneOperatorClient(server.Url, await Token()).List());
        }

        [Fact]
        public async Task ApplicationUser_PasswordResetIsSent()
        {
            var client = new Admin.ApplicationUserClient(server.Url, await Token());

            Assert.NotNull(await client.ResetPassword(new ResetPasswordModel { NewPassword = "Tech3-pass!", NewPasswordConfirm = "Tech3-pass!" }));
        }

        [Fact]
        public async Task CodeValidationHistory_IsListedByIntervention()
        {
            Assert.Null(await new Admin.HistoricCodeValidationInterventionClient(server.Url, await Token()).ListFromInterventionId(101));
        }

        [Fact]
        public async Task HousingActionHistory_ListsTheBoxCommandsOfAnIntervention()
        {
            string token = await Token();
            var client = new Admin.HousingActionHistoryClient(server.Url, token);

            Assert.Empty(await client.GetHousingHistoryByInterventionId(101));
            await new ValidationInterventionClient(server.Url, token).ResetVehicle(101);
            Assert.Equal(HousingActionTypeEntity.AcquittementVehicleRestart, (await client.GetHousingHistoryByInterventionId(101)).Single().ActionType);
            Assert.Null(await client.GetErrors(new Intervention { Id = 101 }));
        }

        [Fact]
        public async Task DamageReport_FullReportIsAsked()
        {
            Assert.Null(await new Admin.DamageReportClient(server.Url, await Token()).GetFullReportDamage(101));
        }

        [Fact]
        public async Task BoxConfirmations_AreSentWithTheClientsOwnSignIn()
        {
            var client = new GARNODORClient(server.Url, "admin", "Admin123!");

            await client.ConfirmOpenVehicle("ODE-0001", "B1");
            await client.ConfirmRequestConfiguration("ODE-0001");
            await client.HousingInformation("ODE-0001", "B1", new List<HousingInformation>());
            Assert.Null(await client.GetHousingConfiguration("ODE-0001"));
        }

        [Fact]
        public async Task EColibriPlanning_ListsAndDates()
        {
            var client = new EColibriClient(server.Url, "admin", "Admin123!");

            Assert.Empty(await client.ListInterventionByVehicleId(201, 11));
            Assert.Null(await client.GetUninstallDate(201, 11));
            Assert.Null(await client.FilterUnavailableVehicles(new List<int> { 201, 202 }, DateTime.Now));
        }
    }
}
