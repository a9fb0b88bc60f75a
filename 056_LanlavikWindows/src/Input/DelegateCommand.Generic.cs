namespace Lanlavik.Windows.Input
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Windows;
    using System.Windows.Threading;

    /// <summary>
    /// Classe standard de commande intégrant un exécuteur avec paramètres.
    /// </summary>
    /// <typeparam name="T">Type de paramètre à envoyer dans l'exécuteur</typeparam>
    /// <remarks>
    /// <para>Toute commande nécessitant uniquement un exécuteur avec paramètres intègre cette classe.</para>
    /// </remarks>
    public class DelegateCommand<T> : ExtendedCommand
    {
        #region Private members

        /// <summary>
        /// May be null when only canExecuteMethod is given. Execute then does nothing.
        /// </summary>
        private readonly Action<T> _executeMethod = null;

        /// <summary>
        /// Null means always executable. The base then receives CanExecuteTrigger.Always instead of
        /// the requested trigger.
        /// </summary>
        private readonly Func<T, bool> _canExecuteMethod = null;

        #endregion

        #region Constructors


        /// <summary>
        /// <para>Constructs a new command instance that provides the specified view model com-
        /// mand behavior.</para>
        /// </summary>
        /// <param name="executeMethod">
        /// <para>
        /// <see cref="Action{T}"/> method to execute when <see cref="ICommand.Execute"/>
        /// is called. Cannot be <see langword="Nothing"/>.</para>
        /// </param>
        /// <param name="inputGestures">
        /// <para>
        /// The input(s) that will be registered in the InputBindings collection. If no input is provided,
        /// no input binding will be created.</para>
        /// </param>
        public DelegateCommand(Action<T> executeMethod, params IExtendedInputGesture[] inputGestures)
            : this(string.Empty, null, executeMethod, null, inputGestures)
        {
        }

        /// <summary>
        /// <para>Constructs a new command instance that provides the specified view model com-
        /// mand behavior.</para>
        /// </summary>
        /// <param name="executeMethod">
        /// <para>
        /// <see cref="Action{T}"/> method to execute when <see cref="ICommand.Execute"/>
        /// is called. Cannot be <see langword="Nothing"/>.</para>
        /// </param>
        /// <param name="inputGestures">
        /// <para>
        /// The input(s) that will be registered in the InputBindings collection. If no input is provided,
        /// no input binding will be created.</para>
        /// </param>
        public DelegateCommand(string commandName, Type commandOwnerType, Action<T> executeMethod, params IExtendedInputGesture[] inputGestures)
            : this(commandName, commandOwnerType, executeMethod, null, inputGestures)
        {
        }

        /// <summary>
        /// <para>Constructs a new command instance that provides the specified view model com-
        /// mand behavior.</para>
        /// </summary>
        /// <param name="executeMethod">
        /// <para>
        /// <see cref="Action{T}"/> method to execute when <see cref="ICommand.Execute"/>
        /// is called. Cannot be <see langword="Nothing"/>.</para>
        /// </param>
        /// <param name="canExecuteMethod">
        /// <para>
        /// Func which returns true to enable the command or false to disable it.</para>
        /// </param>
        /// <param name="inputGestures">
        /// <para>
        /// The input(s) that will be registered in the InputBindings collection. If no input is provided,
        /// no input binding will be created.</para>
        /// </param>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : this(string.Empty, null, executeMethod, canExecuteMethod, inputGestures)
        {
        }

        /// <summary>
        /// <para>Constructs a new command instance that provides the specified view model com-
        /// mand behavior.</para>
        /// </summary>
        /// <param name="executeMethod">
        /// <para>
        /// <see cref="Action{T}"/> method to execute when <see cref="ICommand.Execute"/>
        /// is called. Cannot be <see langword="Nothing"/>.</para>
        /// </param>
        /// <param name="canExecuteMethod">
        /// <para>
        /// Func which returns true to enable the command or false to disable it.</para>
        /// </param>
        /// <param name="inputGestures">
        /// <para>
        /// The input(s) that will be registered in the InputBindings collection. If no input is provided,
        /// no input binding will be created.</para>
        /// </param>
        public DelegateCommand(string commandName, Type commandOwnerType, Action<T> executeMethod, Func<T, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : this(commandName, commandOwnerType, executeMethod, canExecuteMethod, CanExecuteTrigger.Explicit, inputGestures)
        {
        }

        /// <summary>
        /// <para>Constructs a new command instance that provides the specified view model com-
        /// mand behavior.</para>
        /// </summary>
        /// <param name="executeMethod">
        /// <para><see cref="Action{T}"/> méthode a exécuter en appelant<see cref="ICommand.Execute"/>.
        /// Ne peut être <see langword="Nothing"/>.</para>
        /// </param>
        /// <param name="canExecuteMethod">
        /// <para><see cref="Func{T, bool}"/> qui retourne true pour activer la commande ou false pour la désactiver.</para>
        /// </param>
        /// <param name="inputGestures">
        /// <para>
        /// The input(s) that will be registered in the InputBindings collection. If no input is provided,
        /// no input binding will be created.</para>
        /// </param>
        protected DelegateCommand(string commandName, Type commandOwnerType, Action<T> executeMethod, Func<T, bool> canExecuteMethod, CanExecuteTrigger canExecuteTrigger, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, (canExecuteMethod != null ? canExecuteTrigger : CanExecuteTrigger.Always), inputGestures)
        {
            // Only the case where both delegates are null is rejected. Either one alone may be
            // null.
            if ((executeMethod == null) && (canExecuteMethod == null))
            {
                throw new ArgumentNullException("executeMethod", "Les délégués d'une commandes ne peuvent pas être tous null");
            }

            this._executeMethod = executeMethod;
            this._canExecuteMethod = canExecuteMethod;
        }

        #endregion




        /// <summary>
        /// <para>Opérateur indiquant si la commande est exécutable. </para>
        /// </summary>
        /// <param name="parameter"><para>Paramètre passé lors de l'appel en exécution.</para></param>
        /// <remarks>
        /// <para>
        /// <b>Cette méthode n'est utilisée qu'à titre interne. Elle ne doit jamais
        /// être appelée directement.</b>
        /// </para>
        /// </remarks>
        public bool CanExecute(T parameter)
        {
            // No predicate means the command is always enabled, whatever the parameter.
            if (this._canExecuteMethod == null)
            {
                return true;
            }

            return this._canExecuteMethod(parameter);
        }



        /// <summary>
        /// <para>Opérateur indiquant si la commande est exécutable. </para>
        /// </summary>
        /// <param name="parameter"><para>Paramètre passé lors de l'appel en exécution.</para></param>
        /// <remarks>
        /// <para>
        /// <b>Cette méthode n'est utilisée qu'à titre interne. Elle ne doit jamais
        /// être appelée directement.</b>
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool CanExecute(object parameter)
        {
            bool result = false;

            // Begin and End traces are always paired. End runs even when the cast or the predicate
            // throws, and the exception still propagates.
            TraceCommand.CanExecuteDelegate_Begin<T>(this, _canExecuteMethod, parameter);
            try
            {
                // The cast to T binds this call to the CanExecute(T) overload rather than to this
                // override, even when T is object. A parameter of another type throws
                // InvalidCastException, and null throws when T is a value type.
                result = this.CanExecute((T)parameter);
            }
            finally
            {
                TraceCommand.CanExecuteDelegate_End<T>(this, _canExecuteMethod, parameter);
            }

            return result;
        }


        /// <summary>
        /// <para>Méthode exécutant la commande. </para>
        /// </summary>
        /// <param name="parameter"><para>Paramètre passé lors de l'appel en exécution.</para></param>
        /// <remarks>
        /// <para>
        /// <b>Cette méthode n'est utilisée qu'à titre interne. Elle ne doit jamais
        /// être appelée directement.</b>
        /// </para>
        /// </remarks>
        public void Execute(T parameter)
        {
            // Execute on a command built with only a predicate is a no-op.
            if (this._executeMethod == null)
            {
                return;
            }

            this._executeMethod(parameter);
        }


        /// <summary>
        /// <para>Méthode exécutant la commande. </para>
        /// </summary>
        /// <param name="parameter"><para>Paramètre passé lors de l'appel en exécution.</para></param>
        /// <remarks>
        /// <para>
        /// <b>Cette méthode n'est utilisée qu'à titre interne. Elle ne doit jamais
        /// être appelée directement.</b>
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void Execute(object parameter)
        {
            TraceCommand.ExecuteDelegate_Begin<T>(this, _executeMethod, parameter);
            try
            {
                // Same cast rules as CanExecute. An End trace is written even if the cast or the
                // delegate throws.
                this.Execute((T)parameter);
            }
            finally
            {
                TraceCommand.ExecuteDelegate_End<T>(this, _executeMethod, parameter);
            }
        }


        /// <summary>
        /// Provoques the <see cref="ExtendedCommand.CanExecuteChanged"/> event to fire.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            // Same as calling the inherited Refresh. Consumers requery CanExecute through the base
            // class's notification.
            Refresh();
        }
    }

}
