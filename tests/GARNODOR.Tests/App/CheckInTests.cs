using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.CheckInStep;
using GARNODOR.WebApi.Client.V2;
using Fake = GARNODOR.Tests.App.ValidationStepRulesTests.Fake;
using Xunit;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// The check-in of an intervention's vehicle, from the detail's check-in tile: presence,
    /// start, dashboard photo, damages, and its ends (done, aborted, vehicle missing).
    /// </summary>
    [Collection(AppCollection.Name)]
    public class CheckInTests
    {
        private static async Task<AppSession> StartCheckIn(string code)
        {
            AppSession session = await DetailTests.OpenIntervention(code);
            await session.WaitFor("> (checkin");
            session.Tap("(checkin");
            await session.WaitFor("I confirm that the vehicle is present for the check-in.");
            return session;
        }

        private static async Task<DamageReportClient> Reports(AppSession session)
        {
            var user = new ApplicationUserClient(session.Url);
            await user.Login("tech1", "Garnodor1!");
            return new DamageReportClient(session.Url, user.Token);
        }

        [Fact]
        public async Task CheckIn_WithADeclaredDamage_EndsWithTheReportDone()
        {
            await using AppSession session = await StartCheckIn("INT102");

            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Start the vehicle.");
            await DetailTests.TapLine(session, "> No");
            await session.WaitFor("Controls verification");
            session.Tap("(addPhoto)");
            await session.WaitFor("> Next step");
            await DetailTests.TapLine(session, "> Next step");
            await session.WaitFor("Centralization Verification");
            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Check that the vehicle has no new damage.");
            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Damage location");
            session.Tap("Middle");
            session.Tap("Left");
            session.Screen.Type(session.Screen.Find("Choice of defect"), "Mechanical defect (3)");
            session.Tap("(addPhoto)");
            await session.WaitFor("(trash)");
            session.TypeAfter("Comments", "Scratch on the door");
            await DetailTests.TapLine(session, "> Add");
            await session.WaitFor("Middle - Left - Mechanical defect");
            await DetailTests.TapLine(session, "> No");
            await session.WaitFor("Check completed");
            await DetailTests.TapLine(session, "> Ok");
            await session.WaitFor("(checkin, check)");

            DamageReportClient reports = await Reports(session);
            Assert.Equal(StatusDamageReport.Done, await reports.GetDamageReportStatus(102));
            // Setting the status it already has gives the whole report back.
            ReportDamage report = await reports.SetStatus(102, StatusDamageReport.Done);
            Assert.True(report.IsPresent);
            Assert.False(report.IsStarted);
            Assert.NotEmpty(report.Photo);
            Assert.True(report.IsCentralizationOperate);
            VehicleDamage damage = Assert.Single(report.VehicleDamages);
            // The app sends left as 1, middle as 2 and a mechanical defect as 1.
            Assert.Equal((1, 2, 1, "Scratch on the door"), ((int)damage.Side, (int)damage.Position, (int)damage.Kind, damage.Comment));
            Assert.NotEmpty(damage.Photo);
        }

        [Fact]
        public async Task VehicleSheetUpdateThatFails_WithNoIntervention_LeavesTheReportOpen()
        {
            var statuses = new List<StatusDamageReport>();
            var reports = Fake.Of<IDamageReportDataAccess>((name, args) =>
            {
                if (name == nameof(IDamageReportDataAccess.SetStatus))
                {
                    statuses.Add((StatusDamageReport)args[1]);
                }
                return null;
            });
            // The sheet update answers false with no intervention, as the client does for an empty reply.
            var step = new DamageCheckStep(Fake.Of<INavigationService>(), Fake.Of<ISettingsService>(), Fake.Of<IInformationDataAccess>(),
                reports, Fake.Of<IDamageDataAccess>(), Fake.Of<IValidationInterventionDataAccess>());
            await step.InitializeAsync(new Intervention { Id = 102 });

            await Assert.ThrowsAsync<Exception>(step.No);
            Assert.Empty(statuses);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task CheckIn_AbortedOrWithoutTheVehicle_EndsWithErrorAndNoReport(bool isAborted)
        {
            await using AppSession session = await StartCheckIn("INT102");

            if (isAborted)
            {
                session.Tap("(backArrow)");
                await session.WaitFor("Are you sure you want to cancel?");
                session.Tap("[ Yes ]");
            }
            else
            {
                await DetailTests.TapLine(session, "> No");
            }

            await session.WaitFor("You are about to end the inspection with errors.");
            session.Tap("[ Close ]");
            await session.WaitFor("(checkin, fail)");
            Assert.Equal(StatusDamageReport.NoGenerated, await (await Reports(session)).GetDamageReportStatus(102));
        }
    }
}
