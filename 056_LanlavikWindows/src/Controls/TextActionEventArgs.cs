using System;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Provides evenment arguments for text event.
    /// </summary>
    internal class TextActionEventArgs : EventArgs
    {
        /// <summary>
        /// Cancel starts false; a handler sets it to true to stop the action.
        /// </summary>
        public TextActionEventArgs()
        {
            this.Cancel = false;
        }

        public bool Cancel
        {
            get;
            set;
        }
    }
}
