namespace Lanlavik.Windows.Controls
{
    using System;

    /// <summary>
    /// Provides information about the PreviewIncrementButtonClickEvent and the PreviewDecrementButtonClickEvent routed events.
    /// </summary>
    public class PreviewSpinButtonClickEventArgs : EventArgs
    {
        #region ctor
        /// <summary>
        /// Unlike the routed preview events, which carry RoutedEventArgs, this type starts with
        /// Handled set to false.
        /// </summary>
        public PreviewSpinButtonClickEventArgs()
        {
            Handled = false;
        }
        #endregion ctor

        #region properties
        /// <summary>
        /// Gets or sets whether the event was handled.
        /// </summary>
        /// <value><b>true</b> if the event was handled, <b>false</b> otherwise.</value>
        public bool Handled { get; set; }
        #endregion properties
    }
}
