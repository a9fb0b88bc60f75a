namespace Lanlavik.Windows.Input
{
    using System;

    /// <summary>
    /// Commande d'interface intégrant un exécuteur avec paramètre non typé.
    /// </summary>
    /// <remarks>
    /// <para>L'état de la commande est réévalué automatiquement par WPF (<see cref="CanExecuteTrigger.Automatic"/>).</para>
    /// </remarks>
    public class UIDelegateCommand : UIDelegateCommand<object>
    {
        /// <summary>
        /// Construit une commande sans condition d'exécution.
        /// </summary>
        public UIDelegateCommand(Action<object> executeMethod, params IExtendedInputGesture[] inputGestures)
            : base(executeMethod, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande nommée sans condition d'exécution.
        /// </summary>
        public UIDelegateCommand(string commandName, Type commandOwnerType, Action<object> executeMethod, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, executeMethod, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande avec sa condition d'exécution.
        /// </summary>
        public UIDelegateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : base(executeMethod, canExecuteMethod, inputGestures)
        {
        }

        /// <summary>
        /// Construit une commande nommée avec sa condition d'exécution.
        /// </summary>
        public UIDelegateCommand(string commandName, Type commandOwnerType, Action<object> executeMethod, Func<object, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, executeMethod, canExecuteMethod, inputGestures)
        {
        }
    }
}
