/*
 * Event data that carries a settable list of actions; the list starts out null.
 */
namespace Lanlavik.Windows.Controls
{
    public class CompleteActionsListEventArgs : System.EventArgs
    {
        public CompleteActionsListEventArgs()
        {
        }

        public System.Collections.Generic.List<Lanlavik.Windows.Input.Action> Actions { get; set; }
    }
}
