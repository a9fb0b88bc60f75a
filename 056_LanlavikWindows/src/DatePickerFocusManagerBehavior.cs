/*
 * Focus handling for date pickers: restoring a context scrolls the picker into view and focuses
 * its inner text box, returning that Focus result, or false when the picker has no text box.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows
{
	public class DatePickerFocusManagerBehavior : FrameworkElementFocusManagerBehavior
	{
		protected override Type InternalGetType() => typeof(DatePicker);

		public override bool RestoreContext<TUIElement>(Controls.Internal.FocusManagerContext context, out TUIElement nextVisualElement)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			nextVisualElement = default(TUIElement);
			FrameworkElement fe = context.Element as FrameworkElement;
			if (fe != null)
			{
				fe.BringIntoView();
				bool result = false;
				Microsoft.Windows.Controls.Primitives.DatePickerTextBox textBox = ((ExtendedDatePicker)fe).TextBox;
				if (textBox != null)
				{
					result = textBox.Focus();
				}
				return result;
			}
			return false;
		}

		/// <summary>
		/// Requests traversal in the Next direction starting from the picker, rather than focusing
		/// the picker itself.
		/// </summary>
		public override bool Focus(DependencyObject visualElement) => ((DatePicker)visualElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
	}
}
