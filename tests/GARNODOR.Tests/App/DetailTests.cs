using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using DaldeZo.Library.WebApi.Client;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Detail;
using GARNODOR.WebApi.Client.V2;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Fake = GARNODOR.Tests.App.ValidationStepRulesTests.Fake;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// An intervention's detail: the header's note, contact, notices and open/close, and the
    /// materials popin. What the phone would do (dial, open a file, show a toast) is printed.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class DetailTests
    {
        /// <summary>
        /// Signs in and opens the intervention from the list, as a technician does.
        /// </summary>
        internal static async Task<AppSession> OpenIntervention(string code, string login = "tech1", string password = "Garnodor1!")
        {
            AppSession session = await AppSession.Start();
            await session.SignIn(login, password);
            await session.WaitFor(code);
            session.Tap(code);
            // The header shows the intervention, and its commands are set once the vehicle's
            // notices are known.
            await session.Screen.WaitForAsync(lines => lines[0].Contains("DetailInterventionView")
                && lines.Any(line => line.Contains(code)) && lines.Any(line => line.Contains("> Contact Us")), AppSession.Timeout);
            return session;
        }

        /// <summary>
        /// Taps the line that shows exactly the text once it is shown (AppSession.Tap takes the
        /// first line that contains it: "> No" would also find "> Notice").
        /// </summary>
        internal static async Task TapLine(AppSession session, string text)
        {
            IReadOnlyList<string> lines = await session.Screen.WaitForAsync(shown => LineOf(shown, text) > 0, AppSession.Timeout);
            session.Screen.Tap(LineOf(lines, text));
        }

        /// <summary>
        /// Number of the line that shows exactly the text, 0 when none does.
        /// </summary>
        internal static int LineOf(IReadOnlyList<string> lines, string text)
        {
            return Enumerable.Range(1, lines.Count - 1).FirstOrDefault(n => lines[n].Substring(5).Trim() == text);
        }

        [Fact]
        public async Task NoteAndContact_ShowTheNote_AndTheDialerCallsTheProductionNumber()
        {
            using var console = new ConsoleLines();
            await using AppSession session = await OpenIntervention("INT101");

            session.Tap("Note of satisfaction");
            await session.WaitFor("Check the charging cable.");
            session.Tap("[ Close ]");
            await session.WaitForPage("DetailInterventionView");

            session.Tap("Contact Us");
            await session.WaitFor("Sophie Bernard - 0600000001");
            // The production number's command must outlive a garbage collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            session.Screen.Tap(session.Screen.Find("technical assistance") + 1);

            await console.WaitFor("[phone dialer] would call 0100000002");
        }

        [Fact]
        public async Task Notices_AreListed_Downloaded_AndOpened()
        {
            using var console = new ConsoleLines();
            await using AppSession session = await OpenIntervention("INT101");
            string file = Path.Combine(Startup.ServiceProvider.GetService<ISettingsService>().DirectoryPath, "garnodor.notice.1.pdf");
            System.IO.File.Delete(file);

            session.Tap("Notice");
            await session.WaitFor("Zoe charging guide.pdf");
            session.Screen.Tap(session.Screen.Find("Zoe user manual.pdf") + 1);

            await console.WaitFor("[launcher] would open file " + file);
            Assert.StartsWith("%PDF", System.IO.File.ReadAllText(file));
            await session.WaitForPage("DetailInterventionView");
        }

        [Fact]
        public async Task Notices_OfAStockJobWhoseOldVehicleHasNone_AreTheNewVehicles()
        {
            var notFound = (WebApiException)Activator.CreateInstance(typeof(WebApiException), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { HttpStatusCode.NotFound, "" }, null);
            var vehicles = Fake.Of<IVehicleDataAccess>((name, args) => (int)args[0] == 201
                ? Task.FromException<Dictionary<int, BusinessObject.File>>(notFound)
                : Task.FromResult(new Dictionary<int, BusinessObject.File> { [3] = new BusinessObject.File(3, "e-208 user manual.pdf", null) }));
            var header = new DetailHeaderActionViewModel(Fake.Of<INavigationService>(), Fake.Of<IPopinNavigationService>(), Fake.Of<IInformationDataAccess>(),
                Fake.Of<ISettingsService>(), Fake.Of<IPhoneDialerService>(), vehicles, Fake.Of<IValidationInterventionDataAccess>(), Fake.Of<IFileService>());

            await header.InitializeAsync(new Intervention { Type = InterventionType.Stock, OldVehicleId = 201, NewVehicleId = 202 });

            Assert.True(header.CanShowNotice());
        }

        [Fact]
        public async Task OpenClose_OpensALockedVehicleThenClosesIt()
        {
            using var console = new ConsoleLines();
            await using AppSession session = await OpenIntervention("INT120", "tech2", "Garnodor2!");
            var user = new ApplicationUserClient(session.Url);
            await user.Login("tech2", "Garnodor2!");
            var vehicles = new VehicleClient(session.Url, user.Token);

            session.Tap("Opening and closing");
            await console.WaitFor("[Toast] Sending command");
            Assert.False(await vehicles.GetVehicleDoorState(11, "ODE-0120", HousingTypeEmobilityEnum.ODE));

            await session.WaitForPage("DetailInterventionView");
            session.Tap("Opening and closing");
            await console.WaitFor("[Toast] Sending command", 2);
            Assert.True(await vehicles.GetVehicleDoorState(11, "ODE-0120", HousingTypeEmobilityEnum.ODE));
        }

        [Fact]
        public async Task OpenClose_ABoxRefusal_ShowsItsMessage()
        {
            using var console = new ConsoleLines();
            await using AppSession session = await OpenIntervention("INT106");

            session.Tap("Opening and closing");

            await console.WaitFor("[Toast] Keybox locked by wrong key");
            await session.WaitForPage("DetailInterventionView");
        }

        [Fact]
        public async Task Materials_PopinListsTheReferenceMaterials()
        {
            await using AppSession session = await OpenIntervention("INT102");

            session.Tap("SIM CARD");

            var lines = await session.WaitFor("Material used", "SIM card supplied by the technicians");
            Assert.Contains(lines, line => line.Contains("SIM card supplied by the technicians"));
        }

        /// <summary>
        /// What the app prints while a test runs (the phone's dialer, launcher and toasts).
        /// </summary>
        private sealed class ConsoleLines : TextWriter
        {
            private readonly TextWriter original = Console.Out;
            private readonly StringBuilder text = new StringBuilder();

            public ConsoleLines()
            {
                Console.SetOut(this);
            }

            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value)
            {
                lock (text)
                {
                    text.Append(value);
                }
            }

            public override void Write(string value)
            {
                lock (text)
                {
                    text.Append(value);
                }
            }

            public async Task WaitFor(string line, int times = 1)
            {
                DateTime deadline = DateTime.UtcNow + AppSession.Timeout;
                while (Count(line) < times)
                {
                    if (DateTime.UtcNow > deadline)
                    {
                        throw new TimeoutException($"\"{line}\" was not printed {times} time(s):{Environment.NewLine}{this}");
                    }

                    await Task.Delay(20);
                }
            }

            public override string ToString()
            {
                lock (text)
                {
                    return text.ToString();
                }
            }

            protected override void Dispose(bool disposing)
            {
                Console.SetOut(original);
                base.Dispose(disposing);
            }

            private int Count(string line)
            {
                string printed = ToString();
                int count = 0;
                for (int index = printed.IndexOf(line, StringComparison.Ordinal); index >= 0; index = printed.IndexOf(line, index + line.Length, StringComparison.Ordinal))
                {
                    count++;
                }

                return count;
            }
        }
    }
}
