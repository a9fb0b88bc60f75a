namespace Lanlavik.Windows.Input
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Référence à une commande, déclarée en ressource pour être liée à un raccourci (<see cref="InputBinding"/>) :
    /// elle exécute la commande référencée et relaie ses changements d'état.
    /// </summary>
    public class CommandReference : Freezable, ICommand
    {
        /// <summary>
        /// Commande référencée.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(CommandReference), new PropertyMetadata(null, OnCommandChanged));

        /// <summary>
        /// Commande référencée.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Se produit quand la commande référencée change d'état, ou quand une autre commande est référencée.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Vrai si une commande est référencée et qu'elle peut s'exécuter.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            ICommand command = Command;
            return command != null && command.CanExecute(parameter);
        }

        /// <summary>
        /// Exécute la commande référencée.
        /// </summary>
        public void Execute(object parameter)
        {
            ICommand command = Command;
            if (command != null)
            {
                command.Execute(parameter);
            }
        }

        /// <summary>
        /// Nouvelle référence vide.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CommandReference();
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CommandReference reference = (CommandReference)d;

            ICommand oldCommand = e.OldValue as ICommand;
            if (oldCommand != null)
            {
                oldCommand.CanExecuteChanged -= reference.Command_CanExecuteChanged;
            }

            ICommand newCommand = e.NewValue as ICommand;
            if (newCommand != null)
            {
                newCommand.CanExecuteChanged += reference.Command_CanExecuteChanged;
            }

            reference.OnCanExecuteChanged();
        }

        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        private void OnCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
