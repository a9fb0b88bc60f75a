namespace Lanlavik.Windows.Input
{
    using System;



    /// <summary>
    /// Classe standard de commande intégrant un exécuteur.
    /// </summary>
    /// <remarks>
    /// <para>Toute commande nécessitant uniquement un exécuteur intègre cette classe.</para>
    /// </remarks>
    public class DelegateCommand : DelegateCommand<object>
    {
        #region Constructeurs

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
        public DelegateCommand(Action<object> executeMethod, params IExtendedInputGesture[] inputGestures)
            : base(executeMethod, inputGestures)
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
        public DelegateCommand(string commandName, Type commandOwnerType, Action<object> executeMethod, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, executeMethod, inputGestures)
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
        public DelegateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : base(executeMethod, canExecuteMethod, inputGestures)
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
        public DelegateCommand(string commandName, Type commandOwnerType, Action<object> executeMethod, Func<object, bool> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
            : base(commandName, commandOwnerType, executeMethod, canExecuteMethod, inputGestures)
        {
        }

        #endregion

    }
}
