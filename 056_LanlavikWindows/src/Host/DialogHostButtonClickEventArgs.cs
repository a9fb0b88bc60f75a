/*
 * Carries a dialog-host button click through WPF routed events, recording the clicked action's
 * flags and a result that handlers along the route may replace.
 */
using System;
using System.Windows;

namespace Lanlavik.Windows.Host
{
    public class DialogHostButtonClickEventArgs : RoutedEventArgs
    {
        internal DialogHostButtonClickEventArgs(DialogHostFlags action, DialogResult result)
            : this(DialogHost.DialogHostButtonClickEvent, action, result)
        {
        }

        public DialogHostButtonClickEventArgs(RoutedEvent id, DialogHostFlags action, DialogResult result)
        {
            if (id == null)
            {
                // A routed event is required; a null id is rejected before any state is set.
                throw new ArgumentNullException("id");
            }

            this.RoutedEvent = id;
            this.Action = action;
            this.DialogResult = result;
        }

        /// <summary>
        /// Calls the typed handler directly instead of using the base reflection-based invocation.
        /// A handler of another delegate type throws InvalidCastException.
        /// </summary>
        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = (DialogHostButtonClickEventHandler)genericHandler;
            handler(genericTarget, this);
        }

        public DialogHostFlags Action { get; private set; }

        public DialogResult DialogResult { get; set; }
    }
}
