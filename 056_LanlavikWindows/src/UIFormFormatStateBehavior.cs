/*
 * Saves and restores a UIFormBase's layout: the size and window state of its DialogHost and, when
 * its type has a CurrentDisplayDataMode property, that mode's Id. GetFormatStateOverride fills a
 * UIFormFormatState from the live form. SetFormatStateOverride applies one back, picking
 * SizeToContent from which dimensions are stored, centring manually sized windows and setting the
 * window state last.
 */
namespace Lanlavik.Windows
{
	using System;
	using System.Reflection;
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Windows.Host;
	using Lanlavik.Data.FormatState;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Lookups.Internal.Containers;

	public class UIFormFormatStateBehavior : TabbedControlFormatStateBehavior
	{
		/// <summary>
		/// Expects obj to be a UIFormBase and format a UIFormFormatState; otherwise the cast or the
		/// read of CurrentDisplayDataMode throws.
		/// </summary>
		protected override void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format)
		{
			var uiForm = (UIFormBase)obj;
			PropertyInfo currentDisplayDataMode = obj.GetType().GetProperty("CurrentDisplayDataMode");
			var ufFormat = format as UIFormFormatState;
			string displayDataModeId = ufFormat.CurrentDisplayDataMode;
			if (displayDataModeId != null && currentDisplayDataMode != null)
			{
				currentDisplayDataMode.SetValue(obj, DisplayDataMode.GetDisplayDataMode(displayDataModeId), null);
			}

			var window = uiForm.Parent as DialogHost;
			if (window != null)
			{
				if (ufFormat.WindowState != UIFormFormatState.WindowStateEnum.Maximized)
				{
					// A NaN dimension means sized to content. For example, Width NaN and Height
					// 600 gives SizeToContent.Width, and Height is then set to 600. Manual is
					// reached here only when both dimensions are stored.
					if (Double.IsNaN(ufFormat.Width))
					{
						if (Double.IsNaN(ufFormat.Height))
						{
							window.SizeToContent = SizeToContent.WidthAndHeight;
						}
						else
						{
							window.SizeToContent = SizeToContent.Width;
						}
					}
					else
					{
						if (Double.IsNaN(ufFormat.Height))
						{
							window.SizeToContent = SizeToContent.Height;
						}
						else
						{
							window.SizeToContent = SizeToContent.Manual;
						}
					}
				}
				else
				{
					window.SizeToContent = SizeToContent.Manual;
				}

				if (!Double.IsNaN(ufFormat.Width))
				{
					window.Width = ufFormat.Width;
				}
				if (!Double.IsNaN(ufFormat.Height))
				{
					window.Height = ufFormat.Height;
				}
				if (!Double.IsNaN(ufFormat.Width) && !Double.IsNaN(ufFormat.Height))
				{
					//on passe la hauteur et la largeus à NaN, sinon la dimension de l'UI l'emporte sur celle de la window
					uiForm.Height = Double.NaN;
					uiForm.Width = Double.NaN;
				}
				if (window.SizeToContent == SizeToContent.Manual && ufFormat.WindowState != UIFormFormatState.WindowStateEnum.Maximized)
				{
					// Centres the window on the work area: a work area 1920 wide and a window 800
					// wide gives Left 560.
					window.Left = (SystemParameters.WorkArea.Width - window.Width) / 2;
					window.Top = (SystemParameters.WorkArea.Height - window.Height) / 2;
				}
				window.WindowState = _convertWindowState(ufFormat.WindowState);
			}
		}
		/// <summary>
		/// Any state other than the three listed throws, in either direction of conversion.
		/// </summary>
		private static WindowState _convertWindowState(UIFormFormatState.WindowStateEnum state)
		{
			switch (state)
			{
				case UIFormFormatState.WindowStateEnum.Maximized:
					return WindowState.Maximized;
				case UIFormFormatState.WindowStateEnum.Normal:
					return WindowState.Normal;
				case UIFormFormatState.WindowStateEnum.Minimized:
					return WindowState.Minimized;

				default:
					throw new Exception("Unhandled case");
			}
		}

		private static UIFormFormatState.WindowStateEnum _convertWindowState(WindowState state)
		{
			switch (state)
			{
				case WindowState.Maximized:
					return UIFormFormatState.WindowStateEnum.Maximized;
				case WindowState.Normal:
					return UIFormFormatState.WindowStateEnum.Normal;
				case WindowState.Minimized:
					return UIFormFormatState.WindowStateEnum.Minimized;

				default:
					throw new Exception("Unhandled case");
			}
		}


		/// <summary>
		/// NaN sizes are stored when the form is not showing as a dialog or its window is inactive,
		/// so a later restore sizes to content. A dialog whose parent is not a DialogHost keeps the
		/// defaults of a new UIFormFormatState.
		/// </summary>
		protected override FormatStateElementBase GetFormatStateOverride(DependencyObject obj)
		{
			var format = new UIFormFormatState();
			var uiForm = (UIFormBase)obj;
			PropertyInfo currentDisplayDataMode = obj.GetType().GetProperty("CurrentDisplayDataMode");
			format.Name = uiForm.Name;
			if (uiForm.IsDialogShowing)
			{
				var window = uiForm.Parent as DialogHost;
				if (window != null)
				{
					if (window.IsActive)
					{
						// When exactly one axis is NaN, the rendered ActualWidth and ActualHeight
						// are stored so both sizes are concrete. Otherwise the set values, both
						// NaN or both numbers, are copied.
						if (Double.IsNaN(window.Width) ^ Double.IsNaN(window.Height))
						{
							format.Width = window.ActualWidth;
							format.Height = window.ActualHeight;
						}
						else
						{
							format.Width = window.Width;
							format.Height = window.Height;
						}
					}
					else
					{
						format.Width = Double.NaN;
						format.Height = Double.NaN;
					}
					format.WindowState = _convertWindowState(window.WindowState);
				}
			}
			else
			{
				format.Width = Double.NaN;
				format.Height = Double.NaN;
			}
			if (currentDisplayDataMode != null)
			{
				// A null mode leaves CurrentDisplayDataMode unset, and SetFormatStateOverride then
				// skips restoring it.
				var ddm = (DisplayDataMode)currentDisplayDataMode.GetValue(obj, null);
				if (ddm != null)
				{
					format.CurrentDisplayDataMode = ddm.Id;
				}
			}
			return format;
		}

		/// <summary>
		/// Derived behaviors narrow this, as LookupFormFormatStateBehaviorBase does by returning
		/// LookupForm.
		/// </summary>
		protected override Type InternalGetType()
		{
			return typeof(UIFormBase);
		}
	}
}
