namespace Lanlavik.Windows.Input
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Command that shows its UIFormProxy, passing the command parameter through. It is always
    /// enabled.
    /// </summary>
    public class UIFormProxyCommand : ICommand
    {
        protected UIFormProxy _associatedUserControl;

        /// <summary>
        /// Handle of user control
        /// </summary>
        public UIFormProxy Owner
        {
            get { return _associatedUserControl; }
        }

        /// <summary>
        /// Créé une nouvelle instance d'une UIFormProxyCommand
        /// </summary>
        /// <param name="uc">UIFormProxy handled by this command</param>
        public UIFormProxyCommand(UIFormProxy uc)
        {
            _associatedUserControl = uc;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The accessors store nothing, so subscribers are never called and hold no reference to
        /// this command.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { } // Le contrôle ne varie pas en fonction de la période courrante, on conserve notre commande active tout le temps
            remove { } // On ne fait rien, car on n'est pas lié au contexte
        }

        public virtual void Execute(object parameter)
        {
            // With a null owner, Execute silently does nothing while CanExecute still reports
            // true.
            if (_associatedUserControl != null)
            {
                _associatedUserControl.Show(parameter);
            }
        }
    }
}
