using System;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Arguments describing a dependency object and the property whose default values are changing.
    /// </summary>
    internal class DefaultPropertiesEventArgs : EventArgs
    {
        /// <summary>
        /// Pairs the object with the property whose default values changed; both are stored as
        /// given, null included.
        /// </summary>
        public DefaultPropertiesEventArgs(DependencyObject sender, DependencyProperty property)
        {
            this.DependencyObject = sender;
            this.DependencyProperty = property;
        }

        public DependencyObject DependencyObject
        {
            get;
            set;
        }

        /// <summary>
        /// Get or sets the dependecy property where values are being changed.
        /// </summary>
        public DependencyProperty DependencyProperty
        {
            get;
            set;
        }
    }
}
