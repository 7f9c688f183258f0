using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DaldeZo.Library.WebApi.Client;
using GARNODOR.Mobile.Model.Error;
using Microsoft.AppCenter.Crashes;

namespace GARNODOR.Mobile.View.ViewModel.Base
{
    public abstract partial class BaseViewModel
    {
        #region Methods

        /// <summary>
        /// Runs the work with the busy indicator (PopinIsBusy for a popin, IsBusy for a page) set,
        /// and turns a failure into the sign-out, the popin error or the error screen.
        /// Calls nest (a wrapped method may itself run a wrapped method): only the outermost call,
        /// the one that finds no caller recorded, sets and clears the busy indicator.
        /// </summary>
        /// <param name="action">The work</param>
        /// <param name="isPopin">True when the work runs in a popin</param>
        /// <param name="callerName">Name of the calling member</param>
        /// <returns>Task</returns>
        private async Task RunSafetyCore(Func<Task> action, bool isPopin, string callerName)
        {
            bool isOutermostCall = currentMethodCallingName == null;
            if (isOutermostCall)
            {
                currentMethodCallingName = callerName;
                SetBusy(isPopin, true);
            }

            try
            {
                await action();
            }
            catch (WebApiException exception) when (exception.StatusCode == HttpStatusCode.Unauthorized)
            {
                // The session is over: back to the login screen.
                await NavigationService.TerminateAsync();
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);

                if (isPopin && OnPopinError != null)
                {
                    await OnPopinError(exception);
                }
                else
                {
                    await NavigationService.NavigateToExceptionAsync(GetErrorType(exception));
                }
            }
            finally
            {
                if (isOutermostCall)
                {
                    SetBusy(isPopin, false);
                    currentMethodCallingName = null;
                }
            }
        }

        /// <summary>
        /// Same as the asynchronous overload, for a synchronous action.
        /// </summary>
        private Task RunSafetyCore(Action action, bool isPopin, string callerName)
        {
            return RunSafetyCore(() =>
            {
                action();
                return Task.CompletedTask;
            }, isPopin, callerName);
        }

        /// <summary>
        /// Error screen of a failure: Forbidden for a 403, Server for a 5xx, Network when the call
        /// could not reach the server or the device is offline, Default otherwise.
        /// </summary>
        private ErrorType GetErrorType(Exception exception)
        {
            if (exception is WebApiException webApiException)
            {
                if (webApiException.StatusCode == HttpStatusCode.Forbidden)
                {
                    return ErrorType.Forbidden;
                }

                if ((int)webApiException.StatusCode >= 500)
                {
                    return ErrorType.Server;
                }
            }

            if (exception is HttpRequestException || !SettingsService.HasNetworkConnectivity())
            {
                return ErrorType.Network;
            }

            return ErrorType.Default;
        }

        private void SetBusy(bool isPopin, bool isBusy)
        {
            if (isPopin)
            {
                PopinIsBusy = isBusy;
            }
            else
            {
                IsBusy = isBusy;
            }
        }

        #endregion
    }
}
