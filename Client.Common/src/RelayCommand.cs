/*
 * Command that always runs its delegate and never reports itself as disabled.
 */
using System;
using System.Windows.Input;

namespace Client.Common.Base
{
    /// <summary>
    /// 由方法构成的命令
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;

        /// <summary>
        /// The parameterless form ignores whatever parameter the caller passes.
        /// </summary>
        public RelayCommand(Action execute) : this(obj => execute())
        {
        }

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Handlers are discarded: CanExecute never changes, so there is nothing to announce.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
