/*
 * Binding behavior for ExtendedTreeViewItem that names IsExpanded as its main binding property.
 * When attached to an item, it makes sure the item's parent tree view also carries a binding
 * behavior. Apart from that, attach and detach defer to ControlBindingBehavior.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;

#endregion //Using


namespace Lanlavik.Windows.Controls
{
    #region ExtendedTreeViewItemBindingBehavior Class

    /// <summary>
    /// Binding Behavior for the <see cref="ExtendedTreeViewItem"/> Control
    /// </summary>
    public class ExtendedTreeViewItemBindingBehavior : ControlBindingBehavior
    {
        #region Properties

        #region MainBindingProperties

        /// <summary>
        /// Gets the main binding properties.
        /// </summary>
        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                // A new array is built on each access and holds only
                // TreeViewItem.IsExpandedProperty.
                return new DependencyProperty[] { TreeViewItem.IsExpandedProperty };
            }
        }

        #endregion //MainBindingProperties

        #endregion //Properties

        #region Methods

        #region IBindingBehavior Membres

        #region InternalGetType

        /// <summary>
        /// Gets the type.
        /// </summary>
        protected override Type InternalGetType()
        {
            // Ties this behavior to ExtendedTreeViewItem.
            return typeof(ExtendedTreeViewItem);
        }

        #endregion //InternalGetType

        #region OnAttach

        /// <summary>
        /// Called when [attach].
        /// </summary>
        /// <param name="frameworkElement">The framework element.</param>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            // The cast expects an ExtendedTreeViewItem, and any other element throws
            // InvalidCastException.
            ExtendedTreeViewItem tvi = (ExtendedTreeViewItem)frameworkElement;
            // An item with no parent tree view is skipped. Otherwise a behavior is attached to the
            // tree view only when it has none, so many items share one behavior on their tree view
            // instead of adding one each.
            if (tvi.ParentTreeView != null)
            {
                if (BindingBehavior.GetBindingBehavior(tvi.ParentTreeView) == null)
                {
                    BindingBehaviorFactory.AttachBehavior(tvi.ParentTreeView);
                }
            }
        }

        #endregion //OnAttach

        #region OnDetach

        /// <summary>
        /// Called when [detach].
        /// </summary>
        /// <param name="frameworkElement">The framework element.</param>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            // Detaching an item leaves the parent tree view's behavior in place.
            base.OnDetach(frameworkElement);
        }

        #endregion //OnDetach

        #endregion

        #endregion //Methods
    }

    #endregion //ExtendedTreeViewItemBindingBehavior Class
}
