/*
 * Drives the app through whole intervention validations, then checks the outcome on the server
 * through its clients. Each fact starts its own AppSession, and StartValidation signs in and takes
 * it past the opening screens. Walk then takes pairs of awaited text and either a button to tap or
 * text to type, so each test reads as the sequence of screens the app must show. The session is
 * disposed by await using at the end of the fact. Server state is read back with a separate token
 * from Token. All facts share the AppCollection collection, so xUnit does not run them in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.WebApi.Client.V2;
using Xunit;
using Admin = GARNODOR.WebApi.Client.V2.Admin;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// An intervention's validation from its tile, step by step through the chain of its vehicle
    /// mode to the closed intervention; a step's error, the call to support and the abort.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class ValidationTests
    {
        /// <summary>
        /// Button labels as they read after Text strips a line. Walk compares them for exact
        /// equality, so spacing and case must match what the app renders.
        /// </summary>
        private const string Next = "> Next step";
        private const string No = "> No";
        private const string Yes = "> Yes";

        /// <summary>
        /// Drops the first five characters and trims the rest, so the 12-character line "abcde&gt;
        /// Yes  " gives "&gt; Yes". Lines of five characters or fewer come back whole and
        /// untrimmed.
        /// </summary>
        private static string Text(string line) => line.Length > 5 ? line.Substring(5).Trim() : line;

        /// <summary>
        /// Signs in, opens the intervention and starts its validation without modifying its devices.
        /// </summary>
        private static async Task<AppSession> StartValidation(string code, string login = "tech1", string password = "Garnodor1!")
        {
            AppSession session = await AppSession.Start();
            await session.SignIn(login, password);
            await session.WaitFor(code);
            session.Tap(code);
            // Passes the validation start and the warning, then declines device modification with
            // No. This leaves the session on the first step of the vehicle's own chain. The caller
            // owns and disposes the returned session.
            await Walk(session,
                "Intervention validation", "> (checkList)",
                "Warning", "[ Next step ]",
                "Modification of devices", No);
            return session;
        }

        /// <summary>
        /// For each pair: waits for a line showing the text and for the button (a line that is
        /// exactly it), then taps the button; "=TEXT" types TEXT into the entry after the line.
        /// </summary>
        private static async Task Walk(AppSession session, params string[] steps)
        {
            // Steps are read in pairs, so their count must be even. An odd count puts steps[i + 1]
            // out of range on the last pass.
            for (int i = 0; i < steps.Length; i += 2)
            {
                string shown = steps[i], button = steps[i + 1];
                // For a button, waits until the text is on screen and some line other than the
                // first matches the label exactly. A typed step waits only for the text. Each wait
                // is bounded by AppSession.Timeout.
                await session.Screen.WaitForAsync(lines => lines.Any(line => line.Contains(shown))
                    && (button.StartsWith("=") || lines.Skip(1).Any(line => Text(line) == button)), AppSession.Timeout);
                if (button.StartsWith("="))
                {
                    session.TypeAfter(shown, button.Substring(1));
                }
                else
                {
                    // FindIndex runs on the lines after the first, so adding 1 maps it back to the
                    // full render. A button on the third line (index 2) is found at 1 and tapped
                    // at 2.
                    session.Screen.Tap(session.Screen.Render().Skip(1).ToList().FindIndex(line => Text(line) == button) + 1);
                }
            }
        }

        /// <summary>
        /// Signs in through the API client apart from the app, so the test can read server state
        /// with its own token.
        /// </summary>
        private static async Task<string> Token(AppSession session, string login, string password)
        {
            var client = new ApplicationUserClient(session.Url);
            await client.Login(login, password);
            return client.Token;
        }

        private static async Task<Intervention> Held(AppSession session, int id, int technicianId, string login, string password)
        {
            // Single throws unless the technician's list holds exactly one intervention with this
            // id, so a missing intervention fails the test here.
            return (await new InterventionClient(session.Url, await Token(session, login, password)).List(technicianId)).Single(i => i.Id == id);
        }

        private static async Task AssertClosed(AppSession session, int id, int technicianId, string login, string password)
        {
            // Waiting for the app's confirmation first keeps the server read from running before
            // the app's last call has finished.
            await session.WaitFor("The intervention has been successfully retrieved");
            Intervention held = await Held(session, id, technicianId, login, password);
            Assert.Equal(InterventionStatus.Done, held.Status);
            Assert.Equal("All good", held.Comment);
            Assert.NotNull(held.StartValidationInterventionDate);
            Assert.NotNull(held.EndValidationInterventionDate);
        }

        [Fact]
        public async Task EColibri_GoesThroughBookingAccessCanStopKeyKitAndReset_ToTheClosedIntervention()
        {
            await using AppSession session = await StartValidation("INT101");

            // No badge reader: the booking is started by the box; a stop key and a kit Easy Way.
            await Walk(session,
                "To open the vehicle", Yes,
                "Turn on the ignition of the vehicle", Yes,
                "Enter the kilometers", "=12345",
                "Enter the kilometers", Next,
                "Turn the ignition off and close the vehicle", Next,
                "Validate. The vehicle will not start", No,
                "Validate", Next,
                "Unhook the STOP key", Next,
                "Hang the STOP key", Next,
                "Remove the card and approach it", Next,
                "Add a card in the AB", Next,
                "As a business reservation can be started", Next,
                "-Close the doors of the vehicle", Next,
                "Vehicle is closed. Remove the STOP key.", Yes,
                "Take the key and close the vehicle.", Next,
                "Write any comments concerning the prerequisites", "=All good",
                "Write any comments on the outcome", "> Finish");

            // Intervention 101 is read under technician 1, the account StartValidation signs in
            // with by default.
            await AssertClosed(session, 101, 1, "tech1", "Garnodor1!");
        }

        [Fact]
        public async Task CherryPicker_ChecksTheVehicleDoesNotStartFirst_AndUsesTheBadgeReaderAndEndBookingButton()
        {
            await using AppSession session = await StartValidation("INT130", "tech2", "Garnodor2!");

            // Unlike the first fact, this chain starts by checking that the vehicle does not
            // start. It adds the badge reader, EndBooking and access card steps and has no card
            // steps in the box.
            await Walk(session,
                "Validate. The vehicle will not start", No,
                "Approach the badge that is sent to the badge reader", Next,
                "To open the vehicle", Yes,
                "Turn on the ignition of the vehicle", Yes,
                "Enter the kilometers", "=777",
                "Enter the kilometers", Next,
                "Turn the ignition off and close the vehicle", Next,
                "Validate. The vehicle will not start", No,
                "Validate", Next,
                "Unhook the STOP key", Next,
                "Hang the STOP key", Next,
                "As a business reservation can be started", Next,
                "Click the EndBooking button", Next,
                "-Close the doors of the vehicle", Next,
                "Pass the access card on the reader", Next,
                "Vehicle is closed. Remove the STOP key.", Yes,
                "Take the key and close the vehicle.", Next,
                "Write any comments concerning the prerequisites", "=All good",
                "Write any comments on the outcome", "> Finish");

            await AssertClosed(session, 130, 2, "tech2", "Garnodor2!");
        }

        [Fact]
        public async Task EFleet_VerifiesTheApcThenCan_ToTheClosedIntervention()
        {
            // Done by hand rather than through StartValidation because the tile is on another tab,
            // which must be tapped before waiting for the tile.
            await using AppSession session = await AppSession.Start();
            await session.SignIn();
            // Planned tomorrow: on the next tab.
            session.Tap("< 1/4 >");
            await session.WaitFor("INT103");
            session.Tap("INT103");
            await Walk(session,
                "Intervention validation", "> (checkList)",
                "Warning", "[ Next step ]",
                "Modification of devices", No,
                "Open the vehicle and Validate.", Next,
                "Enter the kilometers", "=23456",
                "Enter the kilometers", Next,
                "Validate", Next,
                "Write any comments concerning the prerequisites", "=All good",
                "Write any comments on the outcome", "> Finish");

            await AssertClosed(session, 103, 1, "tech1", "Garnodor1!");
        }

        [Fact]
        public async Task StepError_IsRecordedOnTheServer_AndSupportIsCalled()
        {
            // Kept before anything is redirected, so the finally block can restore the console
            // even if the wait throws.
            TextWriter original = Console.Out;
            var console = new StringWriter();
            await using AppSession session = await StartValidation("INT106");

            // The box answers the vehicle preparation with NO_OFFER "Error D109".
            await Walk(session, "The box refused the request.", "> Call assitance");
            // The refusal screen must show Error code 403 before support is called.
            Assert.Contains("Error code 403", session.Text);
            // Output is captured only from here on, so earlier console text is left out.
            // Synchronized makes the writer usable from whichever thread writes the dialer line.
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                session.Tap("> Call assitance");
                DateTime deadline = DateTime.UtcNow + AppSession.Timeout;
                // Polls every 20 ms until the dialer line appears or AppSession.Timeout passes.
                // The timeout does not fail the test by itself; the assertion after the finally
                // block decides the result.
                while (!console.ToString().Contains("[phone dialer] would call 0100000001") && DateTime.UtcNow < deadline)
                {
                    await Task.Delay(20);
                }
            }
            finally
            {
                Console.SetOut(original);
            }

            Assert.Contains("[phone dialer] would call 0100000001", console.ToString());
            // The step error must have left exactly one code in the server's history for
            // intervention 106, read with a separately obtained token.
            List<HistoricCodeValidationIntervention> codes = await new Admin.HistoricCodeValidationInterventionClient(session.Url, await Token(session, "tech1", "Garnodor1!"))
                .ListFromInterventionId(106);
            Assert.Equal((short)ValidationInterventionExceptionType.BlackBoxRequestValidationError, codes.Single().CodeError);
        }

        [Fact]
        public async Task Abort_AsksForAComment_AndTheServerHoldsTheInterventionAborted()
        {
            await using AppSession session = await StartValidation("INT101");

            // Stopping at the first vehicle step leads to the cancel confirmation.
            await Walk(session, "To open the vehicle", "> Stop process");
            await session.WaitFor("Are you sure you want to cancel the intervention?");
            // Validate stays disabled until a comment is typed, so the walk types the comment
            // before tapping it.
            Assert.Contains("[ Validate ] (disabled)", session.Text);
            await Walk(session,
                "Write any comments concerning the prerequisites", "=Vehicle missing",
                "Are you sure you want to cancel the intervention?", "[ Validate ]");

            await session.WaitFor("Not done");
            // The server must hold the abort as Unachieved, with the typed comment and an end
            // validation date.
            Intervention held = await Held(session, 101, 1, "tech1", "Garnodor1!");
            Assert.Equal(InterventionStatus.Unachieved, held.Status);
            Assert.Equal("Vehicle missing", held.Comment);
            Assert.NotNull(held.EndValidationInterventionDate);
        }

        [Fact]
        public async Task BoxActionThatNeverEnds_EndsTheStepInItsErrorAfterThePollingLimit()
        {
            await using AppSession session = await StartValidation("INT131", "tech2", "Garnodor2!");

            // The box never ends the vehicle preparation.
            await Walk(session, "The result of the vehicle preparation could not be analysed.", "> Call assitance");

            Assert.Contains("Error code 104", session.Text);
            string token = await Token(session, "tech2", "Garnodor2!");
            // The preparation command stays PENDING in the box history, and exactly one error
            // code, AnalyzeResultPreparationFailed, is recorded for intervention 131.
            Assert.Equal(HousingActionStatusEntity.PENDING, (await new Admin.HousingActionHistoryClient(session.Url, token).GetHousingHistoryByInterventionId(131)).Single().Status);
            Assert.Equal((short)ValidationInterventionExceptionType.AnalyzeResultPreparationFailed,
                (await new Admin.HistoricCodeValidationInterventionClient(session.Url, token).ListFromInterventionId(131)).Single().CodeError);
        }
    }
}
