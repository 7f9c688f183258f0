/*
 * Boots the Xamarin.Forms app. The constructor picks the UI culture. OnStart hands two callbacks
 * to Startup.Init, which builds configuration and the dependency container, and then fills the
 * page and popin navigation services with maps from view model to view. Configuration comes from
 * an embedded appsettings.json, a ContentRoot argument and GARNODOR_ environment variables. The
 * IsMocked key chooses JSON-file or server data access for four interfaces, and WebApiUrl feeds
 * every web API client. OnResume and both navigation initializers resolve services through
 * Startup.ServiceProvider, so OnStart must have built it first.
 */
using GARNODOR.Mobile.DataAccess.Mock;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.Control;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.Resx;
using GARNODOR.Mobile.View.Service;
using GARNODOR.Mobile.View.View;
using GARNODOR.Mobile.View.ViewModel;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.CheckInStep;
using GARNODOR.Mobile.View.ViewModel.Detail;
using GARNODOR.Mobile.View.ViewModel.InterventionValidationStep;
using GARNODOR.Mobile.View.ViewModel.MaterialModification;
using GARNODOR.WebApi.Client.V2;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Microsoft.Extensions.Hosting;
using GARNODOR.Mobile.DataAccess;

namespace GARNODOR.Mobile.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            // InitializeComponent loads the XAML part of App, so it runs before the culture is
            // applied to resources.
            InitializeComponent();
            // The culture switch is limited to iOS and Android, where ILocalize is looked up
            // through DependencyService; on other platforms AppResources keeps its default
            // culture.
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                // Device language and RESX resource
                var ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();

                // Setting Culture on the generated RESX class makes each of its string lookups use
                // the device culture instead of the thread's current UI culture.
                AppResources.Culture = ci;
                DependencyService.Get<ILocalize>().SetLocale(ci); // set the Thread for locale-aware methods
            }
        }

        protected override void OnResume()
        {
            // Runs the navigation service's version check on every return to the foreground. It
            // uses the provider built in OnStart, which Xamarin.Forms calls before any OnResume.
            Startup.ServiceProvider.GetRequiredService<INavigationService>().CheckVersion();
        }



        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnStart()
        {
            // Startup.Init receives the two methods below as callbacks. InitializeNavigation and
            // InitializePopinNavigation read Startup.ServiceProvider, so they must stay after this
            // call.
            Startup.Init(ConfigureHostConfiguration, ConfigureServices);

            InitializeNavigation();

            InitializePopinNavigation();
        }

        private void ConfigureHostConfiguration(IConfigurationBuilder conf)
        {
            // A manifest resource name is the default namespace plus the file name, so
            // appsettings.json must be an embedded resource of this assembly; moving it into a
            // folder adds the folder to the name.
            Stream inputStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("GARNODOR.Mobile.View.appsettings.json");

            // Supplies ContentRoot as an in-memory command line argument whose value is the app
            // data folder of the device.
            conf.AddCommandLine(new string[] { $"ContentRoot={FileSystem.AppDataDirectory}" });

            // Later sources win on equal keys, so a ContentRoot key in the JSON would replace the
            // value above, and the environment variables below override both.
            conf.AddJsonStream(inputStream);

            // A GARNODOR_-prefixed environment variable overrides a key of the file (for example
            // GARNODOR_WebApiUrl or GARNODOR_IsMocked), so the same build can point elsewhere.
            conf.AddEnvironmentVariables("GARNODOR_");
        }

        private void ConfigureServices(HostBuilderContext ctx, IServiceCollection services)
        {
            // ctx.Configuration is typed IConfiguration, so any service can take IConfiguration in
            // its constructor and read the same merged values.
            services.AddSingleton(ctx.Configuration);

            services.AddSingleton<ISettingsService, SettingsService>();

            services.AddSingleton<INavigationService, NavigationService>();

            services.AddSingleton<IPhoneDialerService, PhoneDialerService>();

            services.AddSingleton<INavigationService, NavigationService>();

            services.AddSingleton<IPopinNavigationService, PopinNavigationService>();

            services.AddSingleton<IFileService, FileService>();

            services.AddSingleton<IAppVersionService, AppVersionService>();

            // The popup library's static navigation instance is registered as it is, so every
            // consumer that asks for it gets that one object.
            services.AddSingleton(Rg.Plugins.Popup.Services.PopupNavigation.Instance);

            // AppCenter:iOS and AppCenter:Android are keys under the AppCenter section. Both are
            // joined into one platform-keyed string, and Analytics and Crashes are started with
            // it.
            AppCenter.Start($"ios={ctx.Configuration["AppCenter:iOS"]};android={ctx.Configuration["AppCenter:Android"]}",
                typeof(Analytics), typeof(Crashes));
            Crashes.SetEnabledAsync(true);
            Analytics.SetEnabledAsync(true);

            // Mock route is used
            if (Convert.ToBoolean(ctx.Configuration["IsMocked"]))
            {
                // Only these four interfaces have a mock; the others are served by the server in
                // both modes.
                services.AddSingleton<IInterventionDataAccess, JsonFileInterventionsDataAccess>();

                services.AddSingleton<ILoginDataAccess, JsonFileLoginDataAccess>();

                services.AddSingleton<IHousingActionDataAccess, JsonFileHousingActionDataAccess>();

                services.AddSingleton<IPersonDataAccess, JsonFilePersonDataAccess>();
            }
            // Server route is used
            else
            {
                // This branch is reached when IsMocked is absent or "false". Convert.ToBoolean
                // returns false for a null string, parses "true" or "false" ignoring case, and
                // throws FormatException for any other text, such as "yes" or "1".
                services.AddSingleton<IInterventionDataAccess, InterventionDataAccess>();

                services.AddSingleton<ILoginDataAccess, LoginDataAccess>();

                services.AddSingleton<IHousingActionDataAccess, HousingActionDataAccess>();

                services.AddSingleton<IPersonDataAccess, PersonDataAccess>();
            }

            services.AddSingleton<IDamageReportDataAccess, DamageReportDataAccess>();

            services.AddSingleton<IDamageDataAccess, DamageDataAccess>();

            services.AddSingleton<IInformationDataAccess, InformationDataAccess>();

            services.AddSingleton<IVehicleDataAccess, VehicleDataAccess>();

            services.AddSingleton<IValidationInterventionDataAccess, ValidationInterventionDataAccess>();

            services.AddSingleton<IHistoricCodeValidationInterventionDataAccess, HistoricCodeValidationInterventionDataAccess>();

            services.AddSingleton<IMaterialDataAccess, MaterialDataAccess>();

            services.AddSingleton<IPhoneOperatorDataAccess, PhoneOperatorDataAccess>();


            // Each client is built once here with the WebApiUrl value read at start-up and
            // registered as that instance. All consumers share it, and a later change to the
            // configuration does not reach it.
            ApplicationUserClient applicationUserClient = new ApplicationUserClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(applicationUserClient);

            InterventionClient interventionClient = new InterventionClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(interventionClient);

            HousingActionClient housingActionClient = new HousingActionClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(housingActionClient);

            DamageReportClient damageReportClient = new DamageReportClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(damageReportClient);

            DamageClient damageClient = new DamageClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(damageClient);

            PersonClient personClient = new PersonClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(personClient);

            InformationClient informationClient = new InformationClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(informationClient);

            VehicleClient vehicleClient = new VehicleClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(vehicleClient);

            ValidationInterventionClient validationInterventionClient = new ValidationInterventionClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(validationInterventionClient);

            // ValidationInterventionDataAccess reads the housing action history through this client.
            GARNODOR.WebApi.Client.V2.Admin.HousingActionHistoryClient housingActionHistoryClient = new GARNODOR.WebApi.Client.V2.Admin.HousingActionHistoryClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(housingActionHistoryClient);

            HistoricCodeValidationInterventionClient historicCodeInterventionClient = new HistoricCodeValidationInterventionClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(historicCodeInterventionClient);

            MaterialClient materialClient = new MaterialClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(materialClient);

            PhoneOperatorClient phoneOperatorClient = new PhoneOperatorClient(ctx.Configuration["WebApiUrl"], string.Empty);
            services.AddSingleton(phoneOperatorClient);

            #region ViewModel 

            #region Shared
            // Every resolution returns this same PopinGenericViewModel instance, unlike the
            // transient view models below, which are created anew each time they are resolved.
            services.AddSingleton<PopinGenericViewModel>();
            #endregion

            #region Intervention
            // Being transient, a fresh InterventionsViewModel and fresh detail view models are
            // built on each resolution, so no screen state carries over from an earlier visit.
            services.AddTransient<InterventionsViewModel>();

            services.AddTransient<LoginViewModel>();

            services.AddTransient<DetailInterventionViewModel>();

            services.AddTransient<DetailHeaderActionViewModel>();

            services.AddTransient<DetailContentViewModel>();

            services.AddTransient<DetailInterventionStepViewModel>();

            services.AddTransient<CheckInViewModel>();

            services.AddTransient<InterventionValidationViewModel>();



            services.AddTransient<ForgottenPasswordViewModel>();

            services.AddTransient<MyAccountViewModel>();

            services.AddTransient<ChangePasswordViewModel>();

            services.AddTransient<AboutViewModel>();

            services.AddTransient<ErrorViewModel>();

            services.AddTransient<ForceUpdateViewModel>();

            services.AddTransient<MaterialModificationViewModel>();
            #endregion

            #region CheckInStep
            // The step classes are transient too, so each resolution yields a new step object
            // rather than one reused from a previous run of the check-in.
            services.AddTransient<StartCheckInStep>();

            services.AddTransient<DashboardLightStep>();

            services.AddTransient<DamageCheckStep>();
            #endregion

            #region InterventionValidationStep
            services.AddTransient<StartInterventionValidationStep>();

            services.AddTransient<AccessToVehicleStep>();

            services.AddTransient<CheckCanFunctionalityStep>();

            services.AddTransient<CheckKitEasyWayFunctionalityStep>();

            services.AddTransient<CheckStartVehicleStep>();

            services.AddTransient<CheckStopKeyFunctionalityStep>();

            services.AddTransient<CloseInterventionValidationStep>();

            services.AddTransient<ResetVehicleStep>();

            services.AddTransient<StartBookingStep>();

            services.AddTransient<VerificationApcStep>();
            #endregion

            #region MaterialModificationStep

            // The material modification steps follow the same transient rule as the other step
            // groups.
            services.AddTransient<StartMaterialModificationStep>();
            services.AddTransient<MaterialModificationStep>();
            services.AddTransient<ListMaterialModificationStep>();

            #endregion
            #endregion




        }

        private Dictionary<Type, Type> GetMappingViewModelView()
        {
            // Only these nine view models are paired with a page. The detail, step and material
            // modification view models registered above have no entry in this map.
            return new Dictionary<Type, Type>
            {
                { typeof(InterventionsViewModel), typeof(InterventionsView) },
                { typeof(LoginViewModel), typeof(LoginView) },
                { typeof(DetailInterventionViewModel), typeof(DetailInterventionView) },
                { typeof(ForgottenPasswordViewModel), typeof(ForgottenPasswordView) },
                { typeof(MyAccountViewModel), typeof(MyAccountView) },
                { typeof(ChangePasswordViewModel), typeof(ChangePasswordView) },
                { typeof(AboutViewModel), typeof(AboutView) },
                {typeof(ErrorViewModel), typeof(View.ErrorView) },
                { typeof(ForceUpdateViewModel), typeof(View.ForceUpdateView) },
            };
        }

        private void InitializeNavigation()
        {
            // INavigationService is registered as a singleton, so the instance initialized with
            // this map is the same one OnResume resolves later.
            INavigationService naviService = Startup.ServiceProvider.GetRequiredService<INavigationService>();
            naviService.InitializeAsync(GetMappingViewModelView());
        }

        private void InitializePopinNavigation()
        {
            IPopinNavigationService naviService = Startup.ServiceProvider.GetRequiredService<IPopinNavigationService>();
            // The popin service gets its own map, which holds only the generic popin pair,
            // separate from the page map.
            Dictionary<Type, Type> dicoViewModelView = new Dictionary<Type, Type>
            {
                { typeof(PopinGenericViewModel), typeof(PopinGenericView) }
            };

            naviService.InitializeAsync(dicoViewModelView);
        }
    }
}
