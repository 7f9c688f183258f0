using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;

namespace GARNODOR.Mobile.View.ViewModel.Base
{
    /// <summary>
    /// Startup Class
    /// </summary>
    public static class Startup
    {
        #region Properties.
        /// <summary>
        /// Configuration
        /// </summary>
        public static IConfiguration Configuration { get; set; }
        /// <summary>
        /// The Service provider for all .NET Standard dependency injection
        /// </summary>
        public static IServiceProvider ServiceProvider { get; set; }
        #endregion

        #region Methods.
        /// <summary>
        /// Allows us to register the project from all different types of platform on startup 
        /// </summary>
        /// <param name="configureHostConfiguration"></param>
        /// <param name="configureServices"></param>
        public static void Init(Action<IConfigurationBuilder> configureHostConfiguration , Action<HostBuilderContext, IServiceCollection> configureServices)
        {
            // Only the built service provider is kept; the host itself is never started, so hosted
            // services registered here do not run.
            ServiceProvider = new HostBuilder()
               .ConfigureHostConfiguration(c =>
               {
                   // The platform supplies its configuration sources here, before services are
                   // configured, so the context below sees the final configuration.
                   configureHostConfiguration(c);
               })
               .ConfigureServices((c, x) =>
               {
                   // Configure/register platform specific services
                   configureServices(c, x);
                   // Captured inside ConfigureServices because this is where the host context
                   // exposes the built configuration. Configuration stays null until Init has run,
                   // and calling Init again replaces both statics.
                   Configuration = c.Configuration;
               })
               .Build()
               .Services;
        }
        #endregion
    }
}
