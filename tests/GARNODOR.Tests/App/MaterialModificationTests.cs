/*
 * Drives the modification of an intervention's devices through the app's text screen and reads the
 * saved intervention back from the server. StartModification taps the checklist tile, waits for
 * the requirements message that intervention shows, and moves on to the modification page. Saved
 * signs in as the technician and picks the intervention by id from the client's list. The tests
 * cover a SIM added and saved, a housing that needs its type and must be added again after its
 * removal, and leaving without changes, where nothing new is saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EMobility.Entities;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.WebApi.Client.V2;
using Xunit;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// The modification of an intervention's devices, entered from the validation tile's
    /// requirements popin, up to the intervention saved with its new devices. Each test waits for
    /// the validation that follows to ask its first question, when its box commands are done.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class MaterialModificationTests
    {
        /// <summary>
        /// The requirements text differs between interventions, so each caller passes the message
        /// it expects.
        /// </summary>
        private static async Task StartModification(AppSession session, string requirements)
        {
            await session.WaitFor("> (checkList)");
            session.Tap("(checkList)");
            await session.WaitFor(requirements);
            session.Tap("[ Next step ]");
            await session.WaitFor("Modification of devices");
        }

        /// <summary>
        /// Single throws if the id is not in the list the client returns for 1.
        /// </summary>
        private static async Task<Intervention> Saved(AppSession session, int id)
        {
            var user = new ApplicationUserClient(session.Url);
            await user.Login("tech1", "Garnodor1!");
            return (await new InterventionClient(session.Url, user.Token).List(1)).Single(i => i.Id == id);
        }

                [Fact]
        public async Task NewSim_IsSavedWithTheIntervention_ThenTheValidationStarts()
        {
            await using AppSession session = await DetailTests.OpenIntervention("INT101");
            await StartModification(session, "Several prerequisites are not available.");

            // Yes opens the device form.
            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Identification number");
            // Choosing the equipment brings up the Operator field, which is waited for before it
            // is typed into.
            session.TypeAfter("Equipment", "SIM CARD");
            await session.WaitFor("Operator");
            session.TypeAfter("Operator", "Orange");
            session.TypeAfter("Identification number", "0700000999");
            await DetailTests.TapLine(session, "> Validate");
            await session.WaitFor("SIM CARD - Orange - 0700000999");
            // Yes saves the device list, and the wait for the first validation step confirms that
            // the save has ended.
            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Open and close the vehicle manually");

            // Exactly one device must not be flagged IsReference, and it must hold the typed type,
            // number and operator.
            InterventionMaterial added = Assert.Single((await Saved(session, 101)).InterventionMaterials, m => !m.IsReference);
            Assert.Equal((MaterialType.SIM, "0700000999", Operator.Orange), (added.Material.MaterialType, added.Number, added.PhoneOperator.Operator));
        }

        [Fact]
        public async Task Housing_NeedsItsType_AndTheListIsSavedOnlyWithADevice()
        {
            // Opens its own session because the intervention is not on the list's first page.
            await using AppSession session = await AppSession.Start();
            await session.SignIn();
            // Tomorrow's intervention is on the list's next page.
            session.Tap("< 1/4 >");
            await session.WaitFor("INT103");
            session.Tap("INT103");
            await StartModification(session, "It may be necessary to postpone this intervention.");
            await DetailTests.TapLine(session, "> Yes");

            // The first pass adds a housing and then removes it; the second pass adds it again, so
            // the list ends with one housing.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                await session.WaitFor("Identification number");
                session.TypeAfter("Equipment", "ODE Housing");
                await session.WaitFor("Housing type");
                session.TypeAfter("Identification number", "12345");
                Assert.True(DetailTests.LineOf(session.Screen.Render(), "Validate") > 0, "Validate waits for the housing type.");
                // The housing type and serial number are typed only after the Validate line was
                // seen before the type was chosen.
                session.TypeAfter("Housing type", "REALSTICS_S");
                session.TypeAfter("Serial number", "SN-9");
                await DetailTests.TapLine(session, "> Validate");
                await session.WaitFor("ODE Housing - 12345");
                if (attempt == 0)
                {
                    // Once its only device is removed, the list cannot be saved: another is added.
                    session.Tap("(trash)");
                    // Waits on a predicate for the question's Yes line; No then returns to the
                    // form that the next pass waits for.
                    await session.Screen.WaitForAsync(lines => DetailTests.LineOf(lines, "Yes") > 0, AppSession.Timeout);
                    await DetailTests.TapLine(session, "> No");
                }
            }

            // Yes saves the list that now holds the second housing.
            await DetailTests.TapLine(session, "> Yes");
            await session.WaitFor("Open the vehicle and Validate.");

            // Single over all devices shows that the removed housing was not saved alongside the
            // new one.
            InterventionMaterial added = Assert.Single((await Saved(session, 103)).InterventionMaterials);
            // The cast makes the expected tuple's element type the nullable enum, so both tuples
            // have the same type for Assert.Equal.
            Assert.Equal((MaterialType.Housing, "12345", (HousingTypeEntityEnum?)HousingTypeEntityEnum.REALSTICS_S, "SN-9"),
                (added.Material.MaterialType, added.Number, added.HousingType, added.SerialNumber));
        }

        [Fact]
        public async Task NoModification_GoesStraightToTheValidation_WithoutSaving()
        {
            await using AppSession session = await DetailTests.OpenIntervention("INT101");
            await StartModification(session, "Several prerequisites are not available.");

            // No skips the device form.
            await DetailTests.TapLine(session, "> No");

            await session.WaitFor("Open and close the vehicle manually");
            // Every device must still be a reference one, so nothing was added.
            Assert.All((await Saved(session, 101)).InterventionMaterials, m => Assert.True(m.IsReference));
        }
    }
}
