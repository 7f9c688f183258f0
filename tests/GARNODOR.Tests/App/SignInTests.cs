/*
 * Starts an app session and signs in with the default account, then waits for the INT101 tile and
 * checks that a shown line names its technician.
 */
using System.Threading.Tasks;
using Xunit;

namespace GARNODOR.Tests.App
{
    [Collection(AppCollection.Name)]
    public class SignInTests
    {
        [Fact]
        public async Task TechnicianSignsInAndSeesTodaysInterventions()
        {
            await using var session = await AppSession.Start();

            await session.SignIn();

            var lines = await session.WaitFor("INT101");
            Assert.Contains(lines, line => line.Contains("Jean Martin"));
        }
    }
}
