/*
 * Saves and restores whether a UIFormLookupControl's filter and slave panes are expanded.
 * GetFormatState copies the name and both flags. SetFormatState queues the assignment on the
 * control's dispatcher at Send priority. FormatStateChangingFilterOrDetail is true while both
 * flags are set and is reset in finally.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls
{

	public class UIFormLookupControlFormatStateBehavior : FormatStateBehaviorBase
	{

		public override void SetFormatState(System.Windows.DependencyObject obj, FormatStateElementBase format)
		{

			var control = obj as UIFormLookupControl;
			var formatControl = format as UIFormLookupControlFormatState;
			if (formatControl != null)
			{
				// The flags are applied later through the dispatcher, not during this call.
				control.Dispatcher.BeginInvoke(
					(Action)(() =>
		   		{
					   try
					   {
						   control.FormatStateChangingFilterOrDetail = true;
						   control.IsFilterExpanded = formatControl.IsFilterExpanded;
						   control.IsSlaveExpanded = formatControl.IsSlaveExpanded;
					   }
					   finally
					   {
						   control.FormatStateChangingFilterOrDetail = false;
					   }

				   }),
					DispatcherPriority.Send
					 );

			}
		}

		public override FormatStateElementBase GetFormatState(DependencyObject obj)
		{
			var formatControl = new UIFormLookupControlFormatState();
			var control = obj as UIFormLookupControl;
			formatControl.Name = control.Name;
			formatControl.IsFilterExpanded = control.IsFilterExpanded;
			formatControl.IsSlaveExpanded = control.IsSlaveExpanded;
			return formatControl;
		}
		protected override Type InternalGetType()
		{
			return typeof(UIFormLookupControl);
		}
	}



}
