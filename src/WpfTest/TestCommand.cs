/*
 * Adapts a parameterless action and a predicate to WPF's ICommand so the pair can be bound to
 * controls.
 */
using System;
using System.Windows.Input;

namespace WpfTest
{
    /// <summary>
    /// Command that runs an action when its predicate allows it.
    /// </summary>
    public class TestCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Predicate<object> _canExecute;

        public TestCommand(Action execute, Predicate<object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // Execute neither consults the predicate nor uses its parameter.
            _execute();
        }
    }
}
