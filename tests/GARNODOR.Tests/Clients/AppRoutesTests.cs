/*
 * Checks, one fact at a time, the server routes the app relies on, calling them through the same
 * clients the app uses. Each fact gets its token from StandInServer.SignIn. Through IClassFixture,
 * every fact of the class receives one shared StandInServer instance. Many facts call the same
 * check twice in a row and expect the status to advance between calls, so the order of calls
 * within a fact matters. The facts rely on seeded ids: intervention 101 with box ODE-0001 under
 * technician 1, and intervention 107 with TC-0007 under tech2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.WebApi.Client.V2;
using DaldeZo.Library.WebApi.Client;
using EMobility.Entities;
using Xunit;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// The app's jobs through the 009 clients it uses, against the stand-in server's seed data.
    /// </summary>
    public class AppRoutesTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// The same instance is handed to every fact of this class.
        /// </summary>
        private readonly StandInServer server;

        public AppRoutesTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public async Task SignIn_GivesATokenWithPersonAndRole_ThenTheTechniciansInterventions()
        {
            string token = await server.SignIn();

            // A JWT payload is the second dot-separated part and is base64url. Swapping '-' and
            // '_' back to '+' and '/' makes it plain base64.
            string payload = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
            using JsonDocument claims = JsonDocument.Parse(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
            // The token must carry the person id as a string claim and the role as the enum's
            // name.
            Assert.Equal("1", claims.RootElement.GetProperty("PersonId").GetString());
            Assert.Equal(nameof(RoleType.Technician), claims.RootElement.GetProperty("role").GetString());

            List<Intervention> interventions = await new InterventionClient(server.Url, token).List(1);
            // Technician 1 has six seeded interventions, including one without a start date and
            // one starting today.
            Assert.Equal(6, interventions.Count);
            Assert.All(interventions, i => Assert.Equal(1, i.PersonId));
            Assert.Contains(interventions, i => i.StartDate == null);
            Assert.Contains(interventions, i => i.StartDate?.Date == DateTime.Today);
            Assert.Equal("AB-123-CD", interventions.Single(i => i.Id == 101).NewVehicle.Number);
            // Person 1 must carry two badge numbers.
            Assert.Equal(2, (await new PersonClient(server.Url, token).Get(1)).PersonBadgeNumbers.Count);
        }

        [Fact]
        public async Task Validation_CommandsArePendingThenDone_AndTheBoxReadingsFollow()
        {
            string token = await server.SignIn();
            var validation = new ValidationInterventionClient(server.Url, token);
            var actions = new HousingActionClient(server.Url, token);

            // Item1 and Item2 of the tuple are passed back unchanged to CheckPrepareVehicle. Item3
            // is the intervention, now InProgress.
            Tuple<bool, bool, Intervention> prepared = await validation.PrepareVehicle(101);
            Assert.Equal(InterventionStatus.InProgress, prepared.Item3.Status);
            // No booking reads as started before the preparation command is checked.
            Assert.Null(await validation.CheckBookingIsStarted(101));
            // The same check is called twice: the first answer is BeingProcessed and the second
            // Succeeded. Only after that does the booking read as STARTED.
            Assert.Equal(HousingActionStatusEntity.BeingProcessed, (await actions.CheckPrepareVehicle("ODE-0001", 101, prepared.Item1, prepared.Item2)).Key);
            Assert.Equal(HousingActionStatusEntity.Succeeded, (await actions.CheckPrepareVehicle("ODE-0001", 101, prepared.Item1, prepared.Item2)).Key);
            Assert.Equal(BookingEntityStatusEnum.STARTED, (await validation.CheckBookingIsStarted(101)).Status);

            // The returned time is the lower bound for the date of the kilometer reading checked
            // next.
            DateTime asked = await validation.RequestKilometer(101);
            Assert.True((await validation.VerifyRequestKilometer(101)).Date >= asked);
            // The engine state flips between reads, true on the first and false on the second.
            // Convert.ToBoolean parses the text from GetStringValue.
            Assert.True(Convert.ToBoolean((await validation.CheckEngineState(101)).GetStringValue()));
            Assert.False(Convert.ToBoolean((await validation.CheckEngineState(101)).GetStringValue()));
            Assert.Equal(HousingInformationEntityType.KeyBoxConnected, (await validation.CheckKeyBoxFunctionality(101)).Type);
            Assert.Equal(HousingInformationEntityType.CLIENT_ABANDON, (await validation.CheckStopKeyFunctionality(101)).Type);

            // The stop command goes from PENDING to DONE across two reads, and after that the
            // booking reads as CheckOut.
            await validation.StopStartedBooking(101);
            Assert.Equal(HousingActionStatusEntity.PENDING, (await actions.GetHousingAction("ODE-0001", 101, HousingActionTypeEntity.Stop)).Status);
            Assert.Equal(HousingActionStatusEntity.DONE, (await actions.GetHousingAction("ODE-0001", 101, HousingActionTypeEntity.Stop)).Status);
            Assert.Equal(BookingEntityStatusEnum.CheckOut, (await validation.CheckBookingIsFinished(101)).Status);

            await validation.ResetVehicle(101);
            // The reset answers InProcess, then Completed on the next check.
            Assert.Equal(HousingActionStatusEntity.InProcess, await actions.CheckResetVehicle(101, "ODE-0001"));
            Assert.Equal(HousingActionStatusEntity.Completed, await actions.CheckResetVehicle(101, "ODE-0001"));

            // EndIntervention returns success in Key and the closed intervention in Value, with
            // the comment and an end date.
            KeyValuePair<bool, Intervention> ended = await validation.EndIntervention(101, "Box checked");
            Assert.True(ended.Key);
            Assert.Equal(InterventionStatus.Done, ended.Value.Status);
            Assert.Equal("Box checked", ended.Value.Comment);
            Assert.NotNull(ended.Value.EndValidationInterventionDate);
        }

        [Fact]
        public async Task OpenClose_IsConfirmingThenSuccessful_AndTurnsTheDoorState()
        {
            string token = await server.SignIn();
            var validation = new ValidationInterventionClient(server.Url, token);
            var vehicles = new VehicleClient(server.Url, token);
            // A bare intervention with only Id 101 set is what this fact passes to
            // VerifyOpenCloseRequest.
            var intervention = new Intervention { Id = 101 };

            // An unknown box gives no door state (null), while ODE-0001 starts as true.
            Assert.Null(await vehicles.GetVehicleDoorState(11, "ODE-0005", HousingTypeEmobilityEnum.ODE));
            Assert.True(await vehicles.GetVehicleDoorState(11, "ODE-0001", HousingTypeEmobilityEnum.ODE));
            // The open request reports Confirming, then Successful on the next check. After that,
            // the door state of ODE-0001 reads false.
            await validation.OpenCloseVehicle(101, true, false);
            Assert.Equal(HousingActionStatusEntity.Confirming, (await validation.VerifyOpenCloseRequest(intervention, HousingActionTypeEntity.Open)).Status);
            Assert.Equal(HousingActionStatusEntity.Successful, (await validation.VerifyOpenCloseRequest(intervention, HousingActionTypeEntity.Open)).Status);
            Assert.False(await vehicles.GetVehicleDoorState(11, "ODE-0001", HousingTypeEmobilityEnum.ODE));
        }

        [Fact]
        public async Task ACommandTheSeedMarksFailed_EndsFailed()
        {
            // Uses the tech2 account for intervention 107 and box TC-0007.
            string token = await server.SignIn("tech2", "Garnodor2!");
            var actions = new HousingActionClient(server.Url, token);

            await new ValidationInterventionClient(server.Url, token).ResetVehicle(107);

            // This reset ends failed: PENDING on the first check, FAILED on the second.
            Assert.Equal(HousingActionStatusEntity.PENDING, await actions.CheckResetVehicle(107, "TC-0007"));
            Assert.Equal(HousingActionStatusEntity.FAILED, await actions.CheckResetVehicle(107, "TC-0007"));
        }

        [Fact]
        public async Task CheckIn_StartsTheReport_RecordsItsSteps_AndEndsRecovered()
        {
            string token = await server.SignIn();
            var reports = new DamageReportClient(server.Url, token);

            // Before StartDamageReporting the status reads Null. Starting makes it Draft and moves
            // the intervention to InProgress.
            Assert.Equal(StatusDamageReport.Null, await reports.GetDamageReportStatus(102));
            Assert.Equal(InterventionStatus.InProgress, (await reports.StartDamageReporting(102)).Status);
            Assert.Equal(StatusDamageReport.Draft, await reports.GetDamageReportStatus(102));
            await reports.SetVehicleIsPresent(102, true);
            await reports.SetVehicleIsStarted(102, true);
            await reports.SetCentralization(102, true);
            await reports.SetTroubleDashboard(102, new byte[] { 1, 2, 3 });
            await new DamageClient(server.Url, token).AddDamageToDamageReport(102, new List<VehicleDamage> { new VehicleDamage { Comment = "Scratch" } });
            // Each setter records one field of the report. SetStatus returns the whole report, so
            // the asserts below check every step at once.
            await new ValidationInterventionClient(server.Url, token).SetVehicleSheet(102);

            ReportDamage report = await reports.SetStatus(102, StatusDamageReport.Done);
            Assert.True(report.IsPresent && report.IsStarted && report.IsCentralizationOperate);
            Assert.Equal(new byte[] { 1, 2, 3 }, report.Photo);
            Assert.Equal("Scratch", report.VehicleDamages.Single().Comment);
            Assert.Equal(InterventionStatus.InProgress, report.Intervention.Status);
            // Setting Done leaves the intervention InProgress, while the report's status
            // afterwards reads Vehicule_recupere.
            Assert.Equal(StatusDamageReport.Vehicule_recupere, await reports.GetDamageReportStatus(102));
        }

        [Fact]
        public async Task Materials_ArePreparedChangedAndKept_AbortAndErrorCodesAreRecorded()
        {
            string token = await server.SignIn();
            var validation = new ValidationInterventionClient(server.Url, token);
            // Read first because the added material uses materials[1] and operators[0]. At least
            // two TC materials and one operator must exist.
            List<Material> materials = await new MaterialClient(server.Url, token).ListFromHousing("TC");
            List<PhoneOperator> operators = await new PhoneOperatorClient(server.Url, token).List();

            KeyValuePair<bool, Intervention> prepared = await validation.PrepareIntervention(102);
            Assert.True(prepared.Key);
            // The new material is added to the prepared intervention, which is sent back whole
            // with Update. The re-read keeps the seeded serial first and the new one after it.
            prepared.Value.InterventionMaterials.Add(new InterventionMaterial { InterventionId = 102, Material = materials[1], PhoneOperator = operators[0], SerialNumber = "BR-2002" });
            await new InterventionClient(server.Url, token).Update(102, prepared.Value);
            Intervention kept = (await new InterventionClient(server.Url, token).List(1)).Single(i => i.Id == 102);
            Assert.Equal(new[] { "8933000000000000002", "BR-2002" }, kept.InterventionMaterials.Select(m => m.SerialNumber));

            KeyValuePair<bool, HistoricCodeValidationIntervention> code = await new HistoricCodeValidationInterventionClient(server.Url, token)
                .Create(new HistoricCodeValidationIntervention { InterventionId = 105, CodeError = (short)ValidationInterventionExceptionType.HousingOtherLockError });
            Assert.True(code.Key);
            Assert.Equal(1, code.Value.Id);
            // Aborting intervention 105 sets it to Unachieved with the given comment.
            KeyValuePair<bool, Intervention> aborted = await validation.AbortIntervention(105, "Customer absent");
            Assert.Equal(InterventionStatus.Unachieved, aborted.Value.Status);
            Assert.Equal("Customer absent", aborted.Value.Comment);
        }

        [Fact]
        public async Task Information_NoticesMaterialsAndOperators_ComeFromTheSeed()
        {
            string token = await server.SignIn();
            var information = new InformationClient(server.Url, token);
            var vehicles = new VehicleClient(server.Url, token);

            // Seeded settings: PDFs are kept 7 days, and the support and production numbers come
            // back as stored.
            Assert.Equal(7d, await information.GetDaysBeforePDFAreDeleted());
            Assert.Equal("0100000001", await information.GetSupportPhoneNumber());
            Assert.Equal("0100000002", await information.GetProductionPhoneNumber());
            // File information for vehicle 201 is keyed by file id and carries no content. GetFile
            // fetches the content, whose first four bytes are the PDF signature.
            Dictionary<int, File> files = await vehicles.GetFilesInformations(201);
            Assert.Equal(new[] { 1, 2 }, files.Keys.OrderBy(k => k));
            Assert.Null(files[1].Content);
            Assert.Equal("%PDF", Encoding.ASCII.GetString((await vehicles.GetFile(201, 2)).Content, 0, 4));
            // For an unknown vehicle the client throws a WebApiException carrying the 404 status
            // rather than returning an empty result.
            Assert.Equal(HttpStatusCode.NotFound, (await Assert.ThrowsAsync<WebApiException>(() => vehicles.GetFilesInformations(299))).StatusCode);
            Assert.Equal(2, (await new MaterialClient(server.Url, token).ListFromHousing("ODE")).Count);
            Assert.Equal(2, (await new PhoneOperatorClient(server.Url, token).List()).Count);
        }
    }
}
