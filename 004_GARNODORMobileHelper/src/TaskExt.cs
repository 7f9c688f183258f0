/*
 * Awaits a task the caller does not await and passes any exception it throws to an optional
 * handler.
 */
using System.Threading.Tasks;


namespace GARNODOR.Mobile.Helper
{
    public interface IErrorHandler  //mainly for unhandled exception  
    {
        void HandleError(System.Exception ex);
    }

    public static class TaskHelper
    {
        public static async void FireAndForgetSafeAsync(this Task task, IErrorHandler handler = null)
        {
            try
            {
                await task;
            }
            catch (System.Exception e)
            {
                // With no handler the exception is dropped.
                handler?.HandleError(e);
            }
        }
    }
}
