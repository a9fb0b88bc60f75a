namespace Lanlavik.Windows.Input
{
    using System;

    /// <summary>
    /// Commande d'interface intégrant un exécuteur avec paramètres typés.
    /// </summary>
    /// <typeparam name="T">Type de paramètre à envoyer dans l'exécuteur</typeparam>
    /// <remarks>
    /// <para>Contrairement à <see cref="DelegateCommand{T}"/>, dont l'état n'est réévalué qu'explicitement, l'état d'une
    /// commande d'interface est réévalué automatiquement par WPF (<see cref="CanExecuteTrigger.Automatic"/>) : au
    /// changement de focus, de sélection, après une saisie...</para>
    /// </remarks>
    public class UIDelegateCommand<T> : DelegateCommand<T>
    {
        /// <summary>
        /// Construit une commande sans condition d'exécution.
        /// </summary>
        public UIDelegateCommand(Action<T> executeMethod, params IExtendedInputGesture[] inputGestures)
            : this(string.Empty, null, executeMethod, null, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande nommée sans condition d'exécution.
        /// </summary>
        public UIDelegateCommand(string commandName, Type commandOwnerType, Action<T> executeMethod, params IExtendedInputGesture[] inputGestures)
            : this(commandName, commandOwnerType, executeMethod, null, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande avec sa condition d'exécution.
        /// </summary>
        public UIDelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : this(string.Empty, null, executeMethod, canExecuteMethod, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande nommée avec sa condition d'exécution.
        /// </summary>
        public UIDelegateCommand(string commandName, Type commandOwnerType, Action<T> executeMethod, Func<T, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, executeMethod, canExecuteMethod, CanExecuteTrigger.Automatic, inputGestures)
        {
        }
    }
}
