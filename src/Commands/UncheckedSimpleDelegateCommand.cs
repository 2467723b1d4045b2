/*
 * Wraps an action as a WPF command that can always execute; the command parameter is cast to T, so
 * a mismatched type throws, and CanExecuteChanged handlers are dropped.
 */
using System;
using System.Windows.Input;

namespace FENROZA.Common.Commands
{
    public class UncheckedSimpleDelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public UncheckedSimpleDelegateCommand(Action<T> execute)
        {
            _execute = execute;
        }

        // Unchecked: CanExecute never changes, so the event is never raised.
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // A null parameter fails here when T is a value type.
            _execute((T)parameter);
        }
    }
}
