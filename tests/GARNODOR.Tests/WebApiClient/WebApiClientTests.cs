/*
 * Tests for WebApiClient against a real HTTP listener on loopback: how it builds request URLs from
 * a base address and pieces, which body and Authorization header it sends, how it returns replies
 * and failures, and how its JSON helper deserializes reply shapes. LoopbackServer takes a free
 * port, starts an HttpListener and serves on a background task, recording each request so the test
 * can assert once the awaited client calls return. The token test relies on the handler adding
 * Token headers only to replies for requests that carry Basic credentials.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace GARNODOR.Tests.WebApiClient
{
    using DaldeZo.Library.WebApi.Client;

    /// <summary>
    /// A loopback HTTP server on a free port: records each request ("VERB path", Authorization,
    /// body) and answers with what the test's handler returns.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerContext, string> handler;

        public LoopbackServer(Func<HttpListenerContext, string> handler)
        {
            this.handler = handler;
            // Binding to port 0 lets the operating system choose a free port; the probe is stopped
            // so HttpListener can then take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with a slash, and Url keeps it so tests can append
            // paths directly.
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // The serve loop runs in the background and is not awaited; Dispose stops it.
            _ = Task.Run(Serve);
        }

        public string Url { get; }

        public List<(string Request, string Authorization, string Body)> Requests { get; } = new();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose closes the listener, and returning here ends
                // the loop.
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                // The request is recorded before the response is written, so by the time the
                // client's awaited call returns, its entry is already in Requests.
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // Serve runs on a pool thread while the test reads Requests, hence the lock around
                // the add.
                lock (Requests)
                {
                    Requests.Add(($"{context.Request.HttpMethod} {context.Request.RawUrl}", context.Request.Headers["Authorization"], body));
                }
                // A null result from the handler becomes an empty body; the length is set before
                // anything is written.
                byte[] reply = Encoding.UTF8.GetBytes(handler(context) ?? string.Empty);
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    public class WebApiClientTests
    {
        [Fact]
        public async Task ComposesUrlFromNonEmptyPieces_QueryUnprefixed_VerbFromMethod()
        {
            using var server = new LoopbackServer(_ => "ok");
            // The later token test shows the second argument is the token, so this client holds
            // none.
            var client = new WebApiClient(server.Url + "V2/R", string.Empty);

            // Pieces are joined with '/' and empty ones skipped: "5" gives /V2/R/5, two empty
            // pieces give just /V2/R, and "ListBetweenDate", "a", "", "b" give
            // /V2/R/ListBetweenDate/a/b.
            await client.Get(string.Empty, "5");
            await client.Get(string.Empty, string.Empty);
            await client.Get("ListBetweenDate", "a", string.Empty, "b");
            // A piece starting with '?' is appended without a slash.
            await client.GetFromQuery(string.Empty, "?technicianId=5");
            await client.Post("?interventionId=3", string.Empty);
            await client.Post("Create", new { Id = 7, Name = "x" }, "12/Files");
            // A null body sends nothing, and the extra arguments "12" and "True" become path
            // segments after the action.
            await client.Put("SetKilometer", null, "12", "True");
            await client.Delete("4", string.Empty);
            await client.DeleteFromQuery("4", "?comment=c");
            await client.PatchFromQuery("SetVehicleIsPresent", "?interventionId=1&isPresent=True");

            Assert.Equal(new[]
            {
                "GET /V2/R/5",
                "GET /V2/R",
                "GET /V2/R/ListBetweenDate/a/b",
                "GET /V2/R?technicianId=5",
                "POST /V2/R?interventionId=3",
                "POST /V2/R/Create/12/Files",
                "PUT /V2/R/SetKilometer/12/True",
                "DELETE /V2/R/4",
                "DELETE /V2/R/4?comment=c",
                "PATCH /V2/R/SetVehicleIsPresent?interventionId=1&isPresent=True",
            }, server.Requests.ConvertAll(r => r.Request));
            // An empty string body goes as a JSON string, an object as PascalCase JSON, null as nothing.
            Assert.Equal("\"\"", server.Requests[4].Body);
            Assert.Equal("{\"Id\":7,\"Name\":\"x\"}", server.Requests[5].Body);
            Assert.Equal(string.Empty, server.Requests[6].Body);
            // No token and no credentials: no Authorization header.
            Assert.Null(server.Requests[0].Authorization);
        }

        [Fact]
        public async Task ReturnsBodyText_EmptyBodyAsEmptyString()
        {
            // Any URL ending in "empty" gets a zero-length reply; the others get "[1,2]".
            using var server = new LoopbackServer(c => c.Request.RawUrl.EndsWith("empty") ? null : "[1,2]");
            var client = new WebApiClient(server.Url + "R", string.Empty);

            Assert.Equal(string.Empty, await client.Get("empty"));
            Assert.Equal(string.Empty, await client.Post("empty", null));
            Assert.Equal("[1,2]", await client.Get("list"));
            // GetByteArray returns the raw reply bytes, equal here to the UTF-8 encoding of the
            // text.
            Assert.Equal(Encoding.UTF8.GetBytes("[1,2]"), await client.GetByteArray("list"));
        }

        /// <summary>
        /// Rows: a JSON error reply is parsed into code, message and per-key errors; an empty reply
        /// gives code 0, an empty message and no errors; a non-JSON body becomes the message as it
        /// stands.
        /// </summary>
        [Theory]
        [InlineData(400, "{\"ErrorCode\":1,\"ErrorMessage\":\"Error D109 no offer\",\"Errors\":{\"HousingOtherLockError\":[\"locked\"]}}", 1, "Error D109 no offer", 1)]
        [InlineData(401, "", 0, "", 0)]
        [InlineData(500, "plain failure", 0, "plain failure", 0)]
        public async Task NonSuccessThrowsWithStatusAndParsedErrorReply(int status, string reply, int errorCode, string errorMessage, int errorCount)
        {
            using var server = new LoopbackServer(c => { c.Response.StatusCode = status; return reply; });
            var client = new WebApiClient(server.Url + "R", string.Empty);

            var e = await Assert.ThrowsAsync<WebApiException>(() => client.Post("Do", new { A = 1 }));

            Assert.Equal((HttpStatusCode)status, e.StatusCode);
            Assert.Equal(errorCode, e.ErrorCode);
            Assert.Equal(errorMessage, e.ErrorMessage);
            Assert.Equal(errorCount, e.Errors.Count);
            if (errorCount > 0)
            {
                // The parsed code 1 must equal the NO_OFFER member of WebApiErrorCode.
                Assert.Equal((int)WebApiErrorCode.NO_OFFER, e.ErrorCode);
                Assert.Equal(new[] { "locked" }, e.Errors["HousingOtherLockError"]);
            }
        }

        [Fact]
        public async Task SendsBasicWithoutValidToken_KeepsReturnedToken_ThenSendsBearer()
        {
            // One hour ahead, so the returned token still counts as valid for the next call.
            var expiry = DateTime.UtcNow.AddHours(1);
            using var server = new LoopbackServer(c =>
            {
                if (c.Request.Headers["Authorization"]?.StartsWith("Basic ") == true)
                {
                    c.Response.Headers.Add("Token", "jwt-1");
                    // The "o" round-trip format carries the exact instant; the assertion converts
                    // the client's value to UTC, so the client may keep it in local time.
                    c.Response.Headers.Add("TokenExpiration", expiry.ToString("o"));
                }
                return string.Empty;
            });
            // Basic authentication sends "Basic " followed by the Base64 of "login:password".
            string basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("tech@x.fr:pwd"));

            // 009 sign-in: credentials set, token cleared.
            var client = new WebApiClient(server.Url + "ApplicationUser", "old-token");
            client.Login = "tech@x.fr";
            client.Password = "pwd";
            client.Token = string.Empty;
            await client.Post("Login", null);
            // With an unexpired token now held, this call sends a Bearer header instead of
            // credentials.
            await client.Get("Next");

            Assert.Equal(basic, server.Requests[0].Authorization);
            Assert.Equal("jwt-1", client.Token);
            Assert.Equal(expiry, client.TokenExpiration.ToUniversalTime());
            Assert.Equal("Bearer jwt-1", server.Requests[1].Authorization);

            // A lapsed token is not sent: the credentials are, and the new token replaces it.
            var lapsed = new WebApiClient(server.Url + "R", "tech@x.fr", "pwd", "old", DateTime.UtcNow.AddMinutes(-1));
            await lapsed.Get("List");
            Assert.Equal(basic, server.Requests[2].Authorization);
            Assert.Equal("jwt-1", lapsed.Token);
        }

        private class Item
        {
            public int Id { get; set; }
        }

        private enum Kind { None, Open, Close }

        [Fact]
        public void DeserializesReplyShapesOfTheClients()
        {
            // Tuples deserialize from Item1/Item2 members and enums from their numbers: 2 is
            // Kind.Close, the third member.
            Assert.Equal((2, Kind.Close), "[{\"Item1\":2,\"Item2\":2}]".Deserialize<List<(int, Kind)>>()[0]);
            var pair = "{\"Key\":true,\"Value\":{\"Id\":3}}".Deserialize<KeyValuePair<bool, Item>>();
            Assert.True(pair.Key);
            Assert.Equal(3, pair.Value.Id);
            var tuple = "{\"Item1\":true,\"Item2\":false,\"Item3\":{\"Id\":4}}".Deserialize<Tuple<bool, bool, Item>>();
            Assert.Equal(4, tuple.Item3.Id);
            // JSON object keys are strings, yet "7" becomes the int key 7.
            Assert.Equal(5, JsonSerializerExtended.Deserialize<Dictionary<int, List<Item>>>("{\"7\":[{\"Id\":5}]}")[7][0].Id);
            // A bare 1 deserializes to Kind.Open through the nullable enum.
            Assert.Equal(Kind.Open, "1".Deserialize<Kind?>());
            // A quoted "0102" stays a string, leading zero included.
            Assert.Equal("0102", "\"0102\"".Deserialize<string>());
        }
    }
}
