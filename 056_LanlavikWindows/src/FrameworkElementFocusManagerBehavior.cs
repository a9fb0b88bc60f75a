/*
 * Default focus behavior for framework elements and the base of the date picker and data grid cell
 * behaviors: restoring a context scrolls the element into view and returns the result of focusing
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows
{
	public class FrameworkElementFocusManagerBehavior : FocusManagerBehavior
	{
		protected override Type InternalGetType() => typeof(FrameworkElement);

		public override bool RestoreContext<TUIElement>(FocusManagerContext context, out TUIElement nextVisualElement)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			// Never supplies a next element.
			nextVisualElement = default(TUIElement);
			FrameworkElement o = context.Element as FrameworkElement;
			if (o != null)
			{
				o.BringIntoView();
				return o.Focus();
			}
			return false;
		}

		public override bool Focus(DependencyObject visualElement) => ((FrameworkElement)visualElement).Focus();
	}
}
