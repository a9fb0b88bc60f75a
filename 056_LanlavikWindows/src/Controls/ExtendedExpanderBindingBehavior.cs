/*
 * Ties an ExtendedExpander's IsExpanded to the binding editing logic inherited from
 * ControlBindingBehavior. A left click is swallowed when EditOnBindingExpression refuses editing.
 * Each expand or collapse pushes the new state to the binding source. If that update reports a
 * local error and is not validated, the targets are refreshed from the source, pulling the
 * expander back to the source value. A per-expander set blocks re-entry while that refresh runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    internal class ExtendedExpanderBindingBehavior : ControlBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ExtendedExpander);
        }


	    protected override DependencyProperty[] MainBindingProperties
	    {
            get { return new DependencyProperty[] { Expander.IsExpandedProperty }; }
	    }


		protected override void OnAttach(FrameworkElement frameworkElement)
		{
			base.OnAttach(frameworkElement);

		    ExtendedExpander expander = (ExtendedExpander)frameworkElement;
            expander.PreviewMouseLeftButtonDown += this.expander_PreviewMouseLeftButtonDown;
            expander.Collapsed += this.expander_IsExpandedChanged;
            expander.Expanded += this.expander_IsExpandedChanged;       
		}


		protected override void OnDetach(FrameworkElement frameworkElement)
		{
			base.OnDetach(frameworkElement);

            ExtendedExpander expander = (ExtendedExpander)frameworkElement;
			expander.PreviewMouseLeftButtonDown -= this.expander_PreviewMouseLeftButtonDown;
            expander.Collapsed -= this.expander_IsExpandedChanged;
            expander.Expanded -= this.expander_IsExpandedChanged; 
		}


		private void expander_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		    var expander = (ExtendedExpander)sender;

            // Marking the preview event handled keeps the click from reaching the expander's inner
            // elements, so the expander does not toggle while editing is refused.
            if (!base.EditOnBindingExpression(expander))
            {
                e.Handled = true;
            }
		}


		private void expander_IsExpandedChanged(object sender, RoutedEventArgs e)
        {
            var expander = (ExtendedExpander)sender;

            // UpdateTarget below changes IsExpanded, which raises Expanded or Collapsed again and
            // re-enters this handler; expanders already in the set are skipped to stop that
            // recursion.
            if ((_isExpandingObjects == null) || _isExpandingObjects.Contains(expander) == false)
            {
                var expressions = base.GetInternalBindingExpressions(expander);
                if (expressions != null)
                {
                    if (_isExpandingObjects == null)
                    {
                        _isExpandingObjects = new HashSet<object>();
                    }

                    _isExpandingObjects.Add(expander);

                    try
                    {
                        var updatingSourceValidationValues = base.UpdateSourceOfBindingExpression(expressions, expander);
                        if (updatingSourceValidationValues.IsLocalError && !updatingSourceValidationValues.IsValidated)
                        {
                            foreach (BindingExpression binding in expressions)
                            {
                                binding.UpdateTarget();
                            }
                        }
                    }
                    finally
                    {
                        // Runs even if the update throws, and the set is dropped once empty so it
                        // holds no expander afterwards.
                        _isExpandingObjects.Remove(expander);

                        if (_isExpandingObjects.Count == 0)
                            _isExpandingObjects = null;
                    }
                }
            }
        }


        /// <summary>
        /// Non-null only while at least one expander is inside its update.
        /// </summary>
        private HashSet<object> _isExpandingObjects;
    }
}
