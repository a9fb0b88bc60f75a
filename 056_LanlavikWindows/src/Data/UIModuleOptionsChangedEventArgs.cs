using System;
using System.Collections.Specialized;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// The event arguments associated to the UIModuleOptionsChanged event.
    /// </summary>
    public class UIModuleOptionsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The action that occured on the UIModuleOptions.
        /// </summary>
        private readonly UIModuleOptionsChangedAction _action;
        /// <summary>
        /// The UIModuleOption that was modified.
        /// </summary>
        private readonly UIModuleOption _option;

        /// <summary>
        /// Default constructor.
        /// </summary>
        private UIModuleOptionsChangedEventArgs()
        { }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="e">
        /// The NotifyCollectionChangedEventArgs on the List of Options.
        /// </param>
        internal UIModuleOptionsChangedEventArgs(NotifyCollectionChangedEventArgs e)
        {
            // Only the first item is kept, so an add of several items at once reports just the
            // first of them.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                _action = UIModuleOptionsChangedAction.Add;
                // The cast assumes the list holds only UIModuleOption instances; any other item
                // type throws InvalidCastException.
                _option = (UIModuleOption)e.NewItems[0];
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                _action = UIModuleOptionsChangedAction.Remove;
                // Removed items are read from OldItems, since NewItems is null for a removal.
                _option = (UIModuleOption)e.OldItems[0];
            }
            else
            {
                // Replace, Move and Reset have no matching action, so they throw instead of
                // producing arguments with a default action and no option.
                throw new NotSupportedException("The options can only be added or removed");
            }
        }

        /// <summary>
        /// The action that occured on the UIModuleOptions.
        /// </summary>
        public UIModuleOptionsChangedAction Action
        {
            get { return _action; }
        }

        /// <summary>
        /// The UIModuleOption that was modified.
        /// </summary>
        public UIModuleOption Option
        {
            get { return _option; }
        }
    }
}
