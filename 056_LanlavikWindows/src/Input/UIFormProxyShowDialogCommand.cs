namespace Lanlavik.Windows.Input
{

    /// <summary>
    /// A ICommand implementation which perform a affectation of the datacontext on a UIFormProxy Control as ShowDialog
    /// </summary>
    public class UIFormProxyShowDialogCommand : UIFormProxyCommand
    {
        #region Constructors

        /// <summary>
        /// Create a new instance of UIFormProxyShowDialogCommand with a associated UI
        /// </summary>
        /// <param name="uc">associated UI</param>
        public UIFormProxyShowDialogCommand(UIFormProxy uc)
            : base(uc)
        {
            // Keeps its own reference to the control so Execute can open it as a dialog; with a
            // null control Execute does nothing.
            _associatedUserControl = uc;
        }

        #endregion

        #region ICommand members

        /// <summary>
        /// Excute action
        /// </summary>
        /// <param name="parameter">Parameter must be an implementation of System.Collection.IEnumarable</param>
        public override void Execute(object parameter)
        {
            // A command built without a control makes Execute a no-op instead of throwing.
            if (_associatedUserControl != null)
            {
                // The command parameter is handed on as is to ShowDialog, which receives it as the
                // data for the dialog.
                _associatedUserControl.ShowDialog(parameter);
            }
        }

        #endregion
    }
}
