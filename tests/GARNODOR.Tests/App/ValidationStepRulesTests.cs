using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using DaldeZo.Library.WebApi.Client;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.InterventionValidationStep;
using Xunit;
using Type = System.Type;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// The rules a validation step's polling of the box runs under, on the booking step of a
    /// vehicle without badge reader: the polling limit, the NO_OFFER "Error D109" mapping and the
    /// retry that reads the history when a later poll fails.
    /// </summary>
    public class ValidationStepRulesTests
    {
        private const int APICallLimit = 3;

        /// <summary>
        /// Each poll's answer: P pending, D done, X NO_OFFER "Error D109", O NO_OFFER with another
        /// message. From the second poll on, the history is read after each answer and after an
        /// "Error D109". Null expected code: the step succeeds.
        /// </summary>
        [Theory]
        [InlineData("PPP", false, 3, 2, ValidationInterventionExceptionType.StartedBookingFailed)]
        [InlineData("X", false, 1, 0, ValidationInterventionExceptionType.BlackBoxRequestValidationError)]
        [InlineData("O", false, 1, 0, ValidationInterventionExceptionType.NonApplicationError)]
        [InlineData("PXD", false, 3, 2, null)]
        [InlineData("PX", true, 2, 1, ValidationInterventionExceptionType.BlackBoxRequestValidationError)]
        public async Task BookingPolls_EndInTheStepsError_OrGoOn(string answers, bool historyFails, int polls, int historyReads, ValidationInterventionExceptionType? expected)
        {
            int poll = 0, reads = 0;
            var codes = new List<short>();
            var housingActions = Fake.Of<IHousingActionDataAccess>((name, args) => name != nameof(IHousingActionDataAccess.GetHousingAction) ? null : answers[poll++] switch
            {
                'P' => Task.FromResult(new HousingAction { Status = HousingActionStatusEntity.PENDING }),
                'D' => Task.FromResult(new HousingAction { Status = HousingActionStatusEntity.DONE }),
                'X' => Task.FromException<HousingAction>(NoOffer("Error D109: no offer")),
                _ => Task.FromException<HousingAction>(NoOffer("No offer")),
            });
            var validation = Fake.Of<IValidationInterventionDataAccess>((name, args) =>
            {
                if (name != nameof(IValidationInterventionDataAccess.GetHistory))
                {
                    return null;
                }
                reads++;
                return historyFails ? Task.FromException<List<HousingActionHistory>>(new InvalidOperationException()) : null;
            });
            var history = Fake.Of<IHistoricCodeValidationInterventionDataAccess>((name, args) =>
            {
                codes.Add(((HistoricCodeValidationIntervention)args[0]).CodeError);
                return null;
            });
            var settings = Fake.Of<ISettingsService>((name, args) => name switch
            {
                "get_APICallLimit" => APICallLimit,
                "get_SupportPhoneNumber" => "0100000001",
                _ => null
            });
            var step = new StartBookingStep(Fake.Of<INavigationService>(), validation, Fake.Of<IPhoneDialerService>(), settings,
                Fake.Of<IInformationDataAccess>(), housingActions, history);
            bool succeeded = false;
            step.OnStartBookingSuccess = parameter => succeeded = true;
            var intervention = new Intervention { Id = 101 };
            intervention.CurrentHousingInformation.HousingNumber = "ODE-0001";

            await step.InitializeAsync(Tuple.Create(intervention, new ObservableCollection<HistoryItem>()));

            Assert.Equal(polls, poll);
            Assert.Equal(historyReads, reads);
            Assert.Equal(expected == null, succeeded);
            Assert.Equal(expected != null, step.HasAnErrorOccured);
            Assert.Equal(expected == null ? new short[0] : new[] { (short)expected }, codes);
            if (expected != null)
            {
                Assert.Equal(((int)expected).ToString(), step.Title);
            }
        }

        [Fact]
        public async Task CanCheckThatSucceeds_AddsOnlyItsPassedEntryToTheHistory()
        {
            var validation = Fake.Of<IValidationInterventionDataAccess>((name, args) =>
                name == nameof(IValidationInterventionDataAccess.CheckCanKilometerAvailable) ? Task.FromResult(true) : null);
            var step = new CheckCanFunctionalityStep(Fake.Of<INavigationService>(), validation, Fake.Of<IPhoneDialerService>(),
                Fake.Of<ISettingsService>(), Fake.Of<IInformationDataAccess>(), Fake.Of<IHistoricCodeValidationInterventionDataAccess>());
            var history = new ObservableCollection<HistoryItem>();

            await step.InitializeAsync(Tuple.Create(new Intervention { Id = 101 }, history, 12345));

            Assert.True(Assert.Single(history).IsSuccess);
        }

        [Fact]
        public async Task InterruptedClose_PressedBeforeAComment_KeepsTheCommentScreen_AndEndsNothing()
        {
            bool ended = false;
            var validation = Fake.Of<IValidationInterventionDataAccess>((name, args) =>
            {
                ended |= name == nameof(IValidationInterventionDataAccess.EndIntervention);
                return null;
            });
            var step = new CloseInterventionValidationStep(Fake.Of<INavigationService>(), validation, Fake.Of<IPhoneDialerService>(),
                Fake.Of<ISettingsService>(), Fake.Of<IInformationDataAccess>(), Fake.Of<IHistoricCodeValidationInterventionDataAccess>());
            await step.InitializeAsync(Tuple.Create(new Intervention { Id = 101 }, new ObservableCollection<HistoryItem>(), true));

            await step.Action();

            Assert.Equal(InterventionValidationDisplayType.Comment, step.DisplayType);
            Assert.False(ended);
        }

        private static WebApiException NoOffer(string message)
        {
            // The client builds these from a failed response; its constructor is internal.
            return (WebApiException)Activator.CreateInstance(typeof(WebApiException), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { HttpStatusCode.BadRequest, $"{{\"ErrorCode\":{(int)WebApiErrorCode.NO_OFFER},\"ErrorMessage\":\"{message}\"}}" }, null);
        }

        /// <summary>
        /// An interface whose calls are answered by a function of the member name and arguments;
        /// a null answer gives the member's default (a finished task of the default value).
        /// </summary>
        public class Fake : DispatchProxy
        {
            private Func<string, object[], object> answer;

            public static T Of<T>(Func<string, object[], object> answer = null)
            {
                T proxy = Create<T, Fake>();
                ((Fake)(object)proxy).answer = answer ?? ((name, args) => null);
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                object result = answer(method.Name, args);
                Type type = method.ReturnType;
                if (result != null || type == typeof(void))
                {
                    return result;
                }
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    Type value = type.GetGenericArguments()[0];
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(value)
                        .Invoke(null, new[] { value.IsValueType ? Activator.CreateInstance(value) : null });
                }
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
