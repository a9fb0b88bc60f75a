using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Abstract base class for dependency properties handling mfg tabbed controls state
    /// </summary>
    public abstract class TabbedControlFormatStateBehavior: FormatStateBehaviorBase
    {
        #region OVERRIDE
        /// <summary>
        /// Called when the source element is attached to the behavior.
        /// </summary>
        /// <param name="frameworkElement">The source element.</param>
        protected override void OnElementAttached(FrameworkElement frameworkElement)
        {
            base.OnElementAttached(frameworkElement);
            // Tab controls are found on Loaded, because Parent may not be set yet when the
            // behavior is attached.
            frameworkElement.Loaded += frameworkElement_Loaded;
        }

        void frameworkElement_Loaded(object sender, RoutedEventArgs e)
        {
            OnElementLoaded(e.Source as FrameworkElement);
        }

        /// <summary>
        /// Called when the element is loaded
        /// </summary>
        /// <param name="source">The element</param>
        protected virtual void OnElementLoaded(FrameworkElement source)
        {
            // Walks up the logical tree only as far as the nearest ExtendedTabControl, UIFormBase,
            // or element carrying its own format-state behavior, so an outer tab control is never
            // taken.
            var parent = source.Parent as FrameworkElement;
            ExtendedTabControl tabControl = null;
            while (parent != null && tabControl == null)
            {
                tabControl = parent as ExtendedTabControl;
                if (tabControl != null || parent is UIFormBase || FormatStateBehaviorBase.GetFormatStateBehavior(parent) != null)
                {
                    break;
                }
                parent = parent.Parent as FrameworkElement;
            }
            // A tab control is registered once, checked through the weak-reference list, so
            // SelectionChanging gets a single handler; tab controls in InMfgSetup mode are
            // skipped.
            if (tabControl != null && tabControl.Mode != FolderControlMode.InMfgSetup && !_registeredComponents.Any(c => c.IsAlive && c.Target == tabControl))
            {                
                _registeredComponents.Add(new WeakReference(tabControl));
                tabControl.SelectionChanging += tabControl_SelectionChanging;
            }
        }

        /// <summary>
        /// Gets the format state.
        /// </summary>
        /// <param name="obj">The object on which the format state is applied.</param>
        /// <returns>The format state.</returns>
        public sealed override FormatStateElementBase GetFormatState(DependencyObject obj)
        {
            FormatStateElementBase value = null;                        
            // Visible elements always report their live state; hidden ones may use the state saved
            // when their tab was left.
            if (!((UIElement)obj).IsVisible)
            {
                value = GetFormatStateForNonVisibleObject(obj);
            }
            // When no saved state exists, falls back to the live state even for hidden elements.
            if (value == null)
            {
                value = GetFormatStateOverride(obj);
            }
            return value;
        }

        private FormatStateElementBase GetFormatStateForNonVisibleObject(DependencyObject obj)
        {
            FormatStateElementBase value;
            // Hidden elements whose nearest ancestor is a form with no dialog showing report their
            // live state; the others use the saved state.
            if (IsInExternalTabItem(obj))
            {
                value = GetFormatStateOverride(obj);
            }
            else
            {
                value = GetSavedFormatState(obj);
            }
            return value;
        }

        private bool IsInExternalTabItem(DependencyObject obj)
        {
            bool value = false;            
            // Gives the nearest ancestor that is a UIFormBase or ExtendedTabControl; a tab control
            // first gives null here, so false.
            var parent = GetParentUiFormBaseOrExtendedTabControl(obj) as UIFormBase;
            if (parent != null && !parent.IsDialogShowing)
            {
                value = true;
            }
            return value;
        }

        /// <summary>
        /// Sets the format state.
        /// </summary>
        /// <param name="obj">The object on which the format state is applied.</param>
        /// <param name="format">The format state.</param>
        public sealed override void SetFormatState(DependencyObject obj, FormatStateElementBase format)
        {
            SetFormatStateOverride(obj, format);
        }
        #endregion

        #region CONCRETE MEMBERS

        void tabControl_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // Saves the format state of every formatted element in the tab being left, before the
            // selection changes.
            if (e.CurrentTabItem != null)
            {
                var element = e.CurrentTabItem.Content as FrameworkElement;
                FormatStateElementBase formatState = null;
                if (element != null)
                {
                    foreach (var formattedElt in GetChildren(element))
                    {
                        formatState = FormatStateBehaviorFactory.GetFormatStateBehavior(formattedElt);
                        if (formatState != null)
                        {
                            SetSavedFormatState(formattedElt, formatState);
                        }
                    }
                }
            }
        }

        IEnumerable<FrameworkElement> GetChildren(FrameworkElement element)
        {
            FrameworkElement child;
            var result = new List<FrameworkElement>();
            foreach (var child2 in UIFormatStateManager.GetChildren(element))
            {
                FormatStateBehaviorBase formatState = GetFormatStateBehavior(child2);
                // Content controls without their own behavior are looked into recursively for
                // formatted children; all others are kept as they are.
                if (child2 is System.Windows.Controls.ContentControl && formatState == null)
                {
                    foreach (DependencyObject d in new VisualTreeChildren(child2))
                    {
                        child = d as FrameworkElement;
                        if (child != null)
                        {
                            result.AddRange(GetChildren(child));
                        }
                    }
                }
                else
                {
                    result.Add(child2);
                }
            }
            return result;
        }

        private object GetParentUiFormBaseOrExtendedTabControl(DependencyObject f)
        {
            object result = f; 
            if (f != null)
            {
                if (!(f is UIFormBase) && !(f is ExtendedTabControl))
                {
                    // Recursion up the visual tree; null is returned once the root is passed with
                    // no match.
                    result = GetParentUiFormBaseOrExtendedTabControl(System.Windows.Media.VisualTreeHelper.GetParent(f));
                }
            }                       
            return result;
        }

        #endregion

        #region ATTACHED PROPERTIES

        /// <summary>
        /// Static and weakly held: shared by every behavior instance, and it does not keep tab
        /// controls alive; dead entries are never removed.
        /// </summary>
        private static readonly ICollection<WeakReference> _registeredComponents = new List<WeakReference>();      

        /// <summary>
        /// Identifies the <see cref="SavedFormatState"/> attached property.
        /// </summary>
        public static readonly DependencyProperty SavedFormatStateProperty = DependencyProperty.RegisterAttached("SavedFormatState", typeof(FormatStateElementBase), typeof(TabbedControlFormatStateBehavior),new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Gets the <see cref="SavedFormatState"/> attached property.
        /// </summary>
        /// <param name="component">The component to which the property is attached</param>
        /// <returns>The value of the  <see cref="SavedFormatState"/> attached property.</returns>
        public static FormatStateElementBase GetSavedFormatState(DependencyObject component)
        {
            return (FormatStateElementBase)component.GetValue(SavedFormatStateProperty);
        }

        /// <summary>
        /// Sets the <see cref="SavedFormatState"/> attached property
        /// </summary>
        /// <param name="component">The component to which the property is attached</param>
        /// <param name="formatState">The value to set</param>
        public static void SetSavedFormatState(DependencyObject component, FormatStateElementBase formatState)
        {
            component.SetValue(SavedFormatStateProperty, formatState);
        }

        #endregion

        #region ABSTRACT METHOD

        /// <summary>
        /// Gets the overridden state format .
        /// </summary>
        /// <param name="obj">The object on which the format state is applied.</param>
        /// <returns>The format state.</returns>
        protected abstract FormatStateElementBase GetFormatStateOverride(DependencyObject obj);

        /// <summary>
        /// Sets the format state.
        /// </summary>
        /// <param name="obj">The object on which the format state is applied.</param>
        /// <param name="format">The format state.</param>
        protected abstract void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format);

        #endregion
    }
}
