using System;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.Command
{
    /// <summary>
    /// A command whose work is a task: ExecuteAsync lets the caller await it, and the ICommand
    /// Execute starts it without waiting. It can run while the optional condition holds, always
    /// when none is given.
    /// </summary>
    public class AsyncCommand : IAsyncCommand
    {
        private readonly Func<bool> canExecute;
        private readonly Func<Task> execute;

        public AsyncCommand(Func<Task> execute)
            : this(execute, null)
        {
        }

        public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute()
        {
            return canExecute?.Invoke() ?? true;
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public async void Execute(object parameter)
        {
            await ExecuteAsync();
        }

        public Task ExecuteAsync()
        {
            return execute();
        }
    }
}
