using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   View Command Property Interface for manipulate a property
    /// </summary>
    internal interface IViewCommandProperty : IInputPropertyDescriptor
    {
        #region properties

        /// <summary>
        ///   Gets the execute trigger.
        /// </summary>
        /// <value>Type of command execute trigger</value>
        CanExecuteTrigger CanExecuteTrigger { get; }

        #endregion

        #region methods

        /// <summary>
        ///   Gets a value indicating whether [command can execute].
        /// </summary>
        /// <param name="viewCommand">The view command.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>
        ///   <c>true</c> if [command can execute] [the specified view command]; otherwise, <c>false</c> .
        /// </returns>
        bool OnCanExecute(ViewCommand viewCommand, object parameter);

        /// <summary>
        /// Called when [execute changed].
        /// </summary>
        /// <param name="viewCommand">The view command.</param>
        /// <param name="parameter">The parameter.</param>
        void OnExecute(ViewCommand viewCommand, object parameter);

        /// <summary>
        ///   Gets the key gestures.
        /// </summary>
        /// <value>The key gestures.</value>
        IExtendedInputGesture[] ExtendedKeyGestures { get; }

        #endregion
    }
}
