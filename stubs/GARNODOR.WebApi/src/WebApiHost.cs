// Stands in for the GARNODOR web API server's host: sign-in by Basic credentials or bearer token, then the app's routes and the generic store.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using GARNODOR.WebApi.Route.V2;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace GARNODOR.WebApi
{
    public static class WebApiHost
    {
        /// <summary>
        /// Routes open without signing in: a forgotten password is asked from the login page.
        /// </summary>
        private static readonly string[] Anonymous = { ApplicationUserRoute.RoutePrefix + "/" + ApplicationUserRoute.ForgottenPassword };

        /// <summary>
        /// The server for the command line arguments (--urls, and --seed for another seed file
        /// than the seed.json beside the program).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            Data data = Data.Load(builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            WebApplication app = builder.Build();

            app.Use(async (context, next) =>
            {
                string path = context.Request.Path.Value.Trim('/');
                if (Array.Exists(Anonymous, route => string.Equals(route, path, StringComparison.OrdinalIgnoreCase)))
                {
                    await next();
                    return;
                }
                SeedUser user;
                lock (data)
                {
                    user = SignIn(context, data);
                }
                if (user == null)
                {
                    await AppRoutes.Error(StatusCodes.Status401Unauthorized, "Sign-in required: unknown login or password, or no valid token.").ExecuteAsync(context);
                    return;
                }
                context.Items[nameof(SeedUser)] = user;
                await next();
            });

            AppRoutes.Map(app, data);
            GenericStore store = new GenericStore();
            app.Map("{**path}", (Func<HttpContext, Task<IResult>>)store.Handle);
            return app;
        }

        /// <summary>
        /// Starts the server in this process on a loopback address ("http://127.0.0.1:0" takes a
        /// free port); the address it listens on is in Urls.
        /// </summary>
        public static async Task<WebApplication> Start(string url, string seedPath = null)
        {
            // Only warnings are logged, so a test run's output stays readable.
            string[] args = { "--urls", url, "--Logging:LogLevel:Default", "Warning" };
            WebApplication app = Build(seedPath == null ? args : args.Concat(new[] { "--seed", seedPath }).ToArray());
            await app.StartAsync();
            return app;
        }

        /// <summary>
        /// The user of a valid bearer token, or of valid Basic credentials, who then gets a new
        /// token in the Token and TokenExpiration headers.
        /// </summary>
        private static SeedUser SignIn(HttpContext context, Data data)
        {
            string authorization = context.Request.Headers.Authorization;
            if (authorization == null)
            {
                return null;
            }
            if (authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                string login = Tokens.Check(authorization.Substring("Bearer ".Length).Trim());
                return login == null ? null : data.User(login);
            }
            if (!authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string credentials;
            try
            {
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring("Basic ".Length).Trim()));
            }
            catch (FormatException)
            {
                return null;
            }
            int colon = credentials.IndexOf(':');
            SeedUser user = colon < 0 ? null : data.User(credentials.Substring(0, colon));
            if (user == null || user.Password != credentials.Substring(colon + 1))
            {
                return null;
            }
            (string token, DateTime expiration) = Tokens.Issue(user);
            context.Response.Headers["Token"] = token;
            context.Response.Headers["TokenExpiration"] = expiration.ToString("o");
            return user;
        }
    }
}
