using System;
using System.Windows.Input;

namespace Valdeto.Anketa.Common
{
    /// <summary>
    /// Command relay.
    /// </summary>
    /// <example>
    /// Code Behind
    /// Create:
    /// <code>
    /// _myRelayCommand = new RelayCommand(param =&gt; this.MyParameterizedMethod( param ),
    ///     () =&gt;
    ///     {
    ///         return true; // or false
    ///     } );
    ///     _myRelayCommandWithoutCanExecute = new RelayCommand(
    ///     param =&gt; this.MyMethodWithoutParameter());
    /// </code>
    /// <para/>
    /// Commands:
    /// <code>
    /// public ICommand RelayCommand
    /// {
    ///    get { return _myRelayCommand; }
    /// }
    /// 
    /// public ICommand RelayCommandWithoutCanExecute
    /// {
    ///    get { return _myRelayCommandWithoutCanExecute; }
    /// }
    /// </code>
    /// <para/>
    /// </example>
    public class RelayCommand : ICommand
    {

        #region Fields

        /// <summary>
        /// The action is required and is fixed once the object is constructed.
        /// </summary>
        readonly Action<object> _execute;
        /// <summary>
        /// The predicate is optional. A null value means the command can always execute.
        /// </summary>
        readonly Func<Boolean> _canExecute;

        #endregion // Fields


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand"/> class.
        /// </summary>
        /// <param name="execute">The execute action.</param>
        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand"/> class.
        /// </summary>
        /// <param name="execute">The execute action.</param>
        /// <param name="canExecute">The can execute.</param>
        /// <exception cref="ArgumentNullException">execute</exception>
        public RelayCommand(Action<object> execute, Func<Boolean> canExecute)
        {
            // Rejecting a null action here keeps Execute from failing later with a
            // NullReferenceException at the call site.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion // Constructors

        /// <summary>
        /// Occurs when changes occur that affect whether or not the command should execute.
        /// </summary>
        /// <value>The can execute changed.</value>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers are attached to the global CommandManager.RequerySuggested only when a
                // predicate exists. A command without a predicate never raises CanExecuteChanged,
                // which is consistent with CanExecute always returning true. WPF keeps only weak
                // references to RequerySuggested handlers, so whoever subscribes must hold a
                // strong reference to its own handler.
                if (_canExecute != null)
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                // The removal must use the same condition as the add, so a handler is detached
                // only from the event it was attached to.
                if (_canExecute != null)
                CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// Raises the can execute changed.
        /// </summary>
        /// <param name="force">if set to <c>true</c> [force].</param>
        public void RaiseCanExecuteChanged(bool force)
        {
            // The flag is not used. Both overloads behave the same way.
            RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Raises the can execute changed.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            // This asks WPF to re-query every command on the next requery pass, not only this one.
            // The CanExecute checks therefore run later on the dispatcher, not inside this call.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>
        /// true if this command can be executed; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // The parameter is ignored, so the enabled state cannot depend on what a control
            // passes as its command parameter.
            return _canExecute == null || _canExecute();
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to null.</param>
        public void Execute(object parameter)
        {
            // Execute does not check CanExecute first. A direct caller can run the action while
            // the command reports itself disabled.
            _execute(parameter);
        }
    }
}
