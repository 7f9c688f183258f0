/*
 * Tests BaseViewModel's guarded run methods without a UI. TestViewModel exposes the protected
 * RunSafetyAsync, RunPopinSafetyAsync and RunSafetySync, and is built on two fakes that record
 * what the base class does on failure: FakeNavigationService counts sign-outs and collects the
 * error types it is asked to show, and FakeSettingsService reports connectivity from a settable
 * flag. Each test throws a chosen exception inside a run and checks what was recorded and that the
 * busy flags end false. The last test checks AsyncCommand's CanExecute on its own.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using DaldeZo.Library.WebApi.Client;
using GARNODOR.Mobile.Model.Error;
using GARNODOR.Mobile.Model.Navigation;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using Xunit;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// The rules every view model's work runs under (RunSafetyAsync / RunPopinSafetyAsync /
    /// RunSafetySync) and the awaitable command.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// The fakes are fields shared by all view models built in one test; xUnit builds a new
        /// CoreTests for each test, so their lists and counts start empty every time.
        /// </summary>
        private readonly FakeNavigationService navigation = new FakeNavigationService();
        private readonly FakeSettingsService settings = new FakeSettingsService();

        private TestViewModel CreateViewModel() => new TestViewModel(navigation, settings);

        /// <summary>
        /// Activator finds the non-public instance constructor taking a status code and a message;
        /// if that signature changes, CreateInstance throws MissingMethodException and every test
        /// using ApiError fails.
        /// </summary>
        private static WebApiException ApiError(HttpStatusCode statusCode)
        {
            // The client builds these from a failed response; its constructor is internal.
            return (WebApiException)Activator.CreateInstance(typeof(WebApiException),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { statusCode, "" }, null);
        }

        [Fact]
        public async Task Unauthorized_SignsOut_WithoutErrorScreen()
        {
            var viewModel = CreateViewModel();

            // A 401 must lead to exactly one TerminateAsync, no error screen, and IsBusy back to
            // false.
            await viewModel.RunAsync(() => throw ApiError(HttpStatusCode.Unauthorized));

            Assert.Equal(1, navigation.TerminateCount);
            Assert.Empty(navigation.ErrorScreens);
            Assert.False(viewModel.IsBusy);
        }

        /// <summary>
        /// Each row gives the failure, whether it runs through the async or the sync method, and
        /// the ErrorType field name; nameof keeps the name in step with the field, and the assert
        /// below turns it back into the value. For example, "offline" sets the settings offline and
        /// throws the same InvalidOperationException as "other", yet expects Network, so
        /// connectivity takes precedence over the exception's type.
        /// </summary>
        [Theory]
        [InlineData("forbidden", true, nameof(ErrorType.Forbidden))]
        [InlineData("server", true, nameof(ErrorType.Server))]
        [InlineData("unreachable", true, nameof(ErrorType.Network))]
        [InlineData("offline", true, nameof(ErrorType.Network))]
        [InlineData("other", false, nameof(ErrorType.Default))]
        public async Task PageFailure_OpensTheMatchingErrorScreen(string failure, bool isAsync, string expected)
        {
            var viewModel = CreateViewModel();
            // Connectivity is the only input that separates the offline row from the other row, so
            // it is set before the run.
            settings.IsOnline = failure != "offline";
            // A BadGateway response stands for a server error, and an HttpRequestException with no
            // response stands for an unreachable server.
            Exception error = failure switch
            {
                "forbidden" => ApiError(HttpStatusCode.Forbidden),
                "server" => ApiError(HttpStatusCode.BadGateway),
                "unreachable" => new HttpRequestException("refused"),
                _ => new InvalidOperationException()
            };

            if (isAsync)
            {
                await viewModel.RunAsync(() => throw error);
            }
            else
            {
                await viewModel.RunSync(() => throw error);
            }

            // GetField with GetValue(null) reads the static ErrorType member by name; Single also
            // checks that exactly one error screen was opened.
            Assert.Same(typeof(ErrorType).GetField(expected).GetValue(null), Assert.Single(navigation.ErrorScreens));
            // No failure here may sign the user out; only the 401 case does.
            Assert.Equal(0, navigation.TerminateCount);
            Assert.False(viewModel.IsBusy);
        }

        [Fact]
        public async Task PopinFailure_GoesToOnPopinError_WhenSet_ElseToTheErrorScreen()
        {
            var viewModel = CreateViewModel();
            var error = new InvalidOperationException();

            // With no OnPopinError handler, a popin failure falls back to the Default error
            // screen.
            await viewModel.RunPopinAsync(() => throw error);
            Assert.Same(ErrorType.Default, Assert.Single(navigation.ErrorScreens));

            object reported = null;
            viewModel.OnPopinError = parameter => { reported = parameter; return Task.CompletedTask; };
            // Once a handler is set, it receives the thrown exception itself, and the error screen
            // count stays at one, so the handler takes the place of the error screen.
            await viewModel.RunPopinAsync(() => throw error);

            Assert.Same(error, reported);
            Assert.Single(navigation.ErrorScreens);
            Assert.False(viewModel.PopinIsBusy);
        }

        [Fact]
        public async Task NestedCalls_KeepBusyUntilTheOutermostEnds()
        {
            var viewModel = CreateViewModel();
            var busyStates = new List<bool>();

            // The inner run fails and opens its error screen, but IsBusy stays true until the
            // outer run ends, which gives busyStates true then true. Only after the outer run
            // returns does IsBusy drop to false.
            await viewModel.RunAsync(async () =>
            {
                busyStates.Add(viewModel.IsBusy);
                await viewModel.RunAsync(() => throw new InvalidOperationException());
                busyStates.Add(viewModel.IsBusy);
            });

            Assert.Equal(new[] { true, true }, busyStates);
            Assert.False(viewModel.IsBusy);
            Assert.Single(navigation.ErrorScreens);
        }

        [Fact]
        public void AsyncCommand_CanExecute_FollowsItsCondition_AndDefaultsToTrue()
        {
            // The condition closes over isAllowed, so changing it later changes CanExecute without
            // building a new command.
            var isAllowed = false;
            var guarded = new AsyncCommand(() => Task.CompletedTask, () => isAllowed);

            // A command built without a condition can always execute.
            Assert.True(new AsyncCommand(() => Task.CompletedTask).CanExecute());
            Assert.False(guarded.CanExecute());
            isAllowed = true;
            Assert.True(guarded.CanExecute());
            // The ICommand path with a null parameter must give the same answer as the
            // parameterless CanExecute.
            Assert.True(((System.Windows.Input.ICommand)guarded).CanExecute(null));
        }

        /// <summary>
        /// Exists only to reach the protected run methods; CleanViewModel has nothing to clear
        /// here.
        /// </summary>
        private class TestViewModel : BaseViewModel
        {
            public TestViewModel(INavigationService navigationService, ISettingsService settingsService)
                : base(navigationService, settingsService, null)
            {
            }

            public override void CleanViewModel()
            {
            }

            public Task RunAsync(Func<Task> work) => RunSafetyAsync(work);

            public Task RunPopinAsync(Func<Task> work) => RunPopinSafetyAsync(work);

            public Task RunSync(Action work) => RunSafetySync(work);
        }

        /// <summary>
        /// Records the two outcomes the run methods can choose, an error screen or a sign-out.
        /// </summary>
        private class FakeNavigationService : INavigationService
        {
            public List<ErrorType> ErrorScreens { get; } = new List<ErrorType>();

            public int TerminateCount { get; private set; }

            public bool IsPopInDisplayed { get; set; }

            public Task NavigateToExceptionAsync(ErrorType errorType)
            {
                ErrorScreens.Add(errorType);
                return Task.CompletedTask;
            }

            public Task TerminateAsync()
            {
                TerminateCount++;
                return Task.CompletedTask;
            }

            /// <summary>
            /// The remaining members are outside the tested paths and throw NotSupportedException.
            /// </summary>
            public Task CheckVersion() => throw new NotSupportedException();
            public Task InitializeAsync(Dictionary<Type, Type> mappingDictionary) => throw new NotSupportedException();
            public Task ModalNavigateBackAsync() => throw new NotSupportedException();
            public Task ModalNavigateToAsync<TViewModel>() where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task ModalNavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task NavigateBackAsync() => throw new NotSupportedException();
            public Task NavigateToAsync<TViewModel>() where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task NavigateToPopinAsync<TViewModel>() where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task NavigateToPopinAsync<TViewModel>(object parameter) where TViewModel : INavigationBase => throw new NotSupportedException();
            public Task PopinNavigateBackAsync() => throw new NotSupportedException();
            public Task PopToRoot() => throw new NotSupportedException();
        }

        /// <summary>
        /// IsOnline defaults to true, so only the offline row sees no connectivity.
        /// </summary>
        private class FakeSettingsService : ISettingsService
        {
            public bool IsOnline { get; set; } = true;

            public bool HasNetworkConnectivity() => IsOnline;

            public int APICallInterval { get; set; }
            public int APICallLimit => 0;
            public string AuthAccessToken { get; set; }
            public double DaysBeforePDFAreDeleted { get; set; }
            public int DelaySecondForEmobility => 0;
            public string DirectoryPath => null;
            public bool IsProduction => false;
            public string SupportPhoneNumber { get; set; }
            public global::GARNODOR.BusinessObject.Person User { get; set; }
            public void ClearTokenInformations() => throw new NotSupportedException();
            public string GetCurrentApplicationVersion() => throw new NotSupportedException();
        }
    }
}
