using System.Linq;
using System.Threading.Tasks;
using GARNODOR.WebApi;
using GARNODOR.WebApi.Client.V2;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// The stand-in GARNODOR web API server, started in this process on a free loopback port with
    /// the seed beside it (one server per test class, so each class starts from the seed).
    /// </summary>
    public sealed class StandInServer : IAsyncLifetime
    {
        private WebApplication app;

        public string Url { get; private set; }

        public async Task InitializeAsync()
        {
            app = await WebApiHost.Start("http://127.0.0.1:0");
            Url = app.Urls.First();
        }

        public async Task DisposeAsync()
        {
            await app.DisposeAsync();
        }

        /// <summary>
        /// Signs in as the app does and returns the token.
        /// </summary>
        public async Task<string> SignIn(string login = "tech1", string password = "Garnodor1!")
        {
            var client = new ApplicationUserClient(Url);
            await client.Login(login, password);
            return client.Token;
        }
    }
}
