/*
 * Saves and restores the format state of the elements inside a ContentControl. On save,
 * GetFormatStateOverride builds a ContentControlFormatState named after the control. It first
 * merges the format state read from the control with the control's StoredFormatState list, then
 * copies that list into the state's children. On restore, SetFormatStateOverride merges the
 * incoming children state into the same stored list and passes it to ApplyFormatState.
 * ApplyFormatState gives each descendant marked Persist the first entry whose Name matches its
 * own. An element not yet loaded gets the list parked in FormatsToApply and receives its entry
 * from the Loaded handler.
 */
namespace Lanlavik.Windows.Controls
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Data.FormatState;
	using Lanlavik.Windows.Controls.Internal;
	using Lanlavik.Windows.Media;

	public class ContentControlFormatStateBehavior : TabbedControlFormatStateBehavior
	{
		/// <summary>
		/// Each control keeps one list here across saves and restores. Both overrides create and
		/// attach an empty list when none exists, so later calls share and extend the same list
		/// instance.
		/// </summary>
		public static readonly DependencyProperty StoredFormatStateProperty
			= DependencyProperty.Register(
					"StoredFormatState",
					typeof(List<FormatStateElementBase>),
					typeof(ContentControlFormatStateBehavior));

		/// <summary>
		/// This holds the list for an element that was not loaded when ApplyFormatState reached it.
		/// FrameworkElement_Loaded reads it and then resets it to null.
		/// </summary>
		internal static readonly DependencyProperty FormatsToApplyProperty
			= DependencyProperty.RegisterAttached(
					"FormatsToApply",
					typeof(List<FormatStateElementBase>),
					typeof(UserControlFormatStateBehavior));

		public static List<FormatStateElementBase> GetStoredFormatState(DependencyObject component)
		{
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			return (List<FormatStateElementBase>)component.GetValue(StoredFormatStateProperty);
		}

		public static void SetStoredFormatState(
			DependencyObject component,
			List<FormatStateElementBase> formats)
		{
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			component.SetValue(StoredFormatStateProperty, formats);
		}

		internal static void SetFormatsToApply(DependencyObject component, List<FormatStateElementBase> formats)
		{
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			component.SetValue(FormatsToApplyProperty, formats);
		}

		internal static List<FormatStateElementBase> GetFormatsToApply(DependencyObject component)
		{
			if (component == null)
			{
				throw new ArgumentNullException("component");
			}

			return (List<FormatStateElementBase>)component.GetValue(FormatsToApplyProperty);
		}

		/// <summary>
		/// Reads the state currently saved for the component and passes it, together with the given
		/// list, to UIFormStateManager.MergeFormats. It returns the list that was read.
		/// </summary>
		protected static List<FormatStateElementBase> MergeFormatsFromComponent(
			DependencyObject component,
			List<FormatStateElementBase> formats)
		{
			// update the format state from saved values
			List<FormatStateElementBase> childFormats = UIFormatStateManager.ReadFormatState(component);

			// merge with new state
			UIFormatStateManager.MergeFormats(formats, childFormats);

			return childFormats;
		}

		internal static void ApplyFormatState(DependencyObject control, List<FormatStateElementBase> formats)
		{
			if (control != null && formats != null)
			{
				// Visual children are used first; the logical children are walked only when the
				// control has no visual children.
				IEnumerable<DependencyObject> controlChildren = ExtendedVisualTreeHelper.GetChildren(control);
				IEnumerable children = controlChildren.Any()
												   ? controlChildren
												   : LogicalTreeHelper.GetChildren(control);

				// Each direct child is expanded through UIFormStateManager.GetChildren, and only
				// elements whose mode is Persist receive a format.
				foreach (FrameworkElement element in
					children
						.OfType<FrameworkElement>()
						.SelectMany(UIFormatStateManager.GetChildren)
						.OfType<FrameworkElement>()
						.Where(e => UIFormatStateManager.GetFormatStateMode(e) == FormatStateMode.Persist))
				{
					// A loaded element whose Name is null is neither applied nor deferred, because
					// DeferFormatApplication acts only on unloaded elements.
					if (element.IsLoaded && element.Name != null)
					{
						ApplyFirstFormat(element, formats);
					}
					else
					{
						DeferFormatApplication(element, formats);
					}
				}
			}
		}

		private static void DeferFormatApplication(FrameworkElement element, List<FormatStateElementBase> formats)
		{
			if (!element.IsLoaded)
			{
				SetFormatsToApply(element, formats);
				element.Loaded += FrameworkElement_Loaded;
			}
		}

		internal static void FrameworkElement_Loaded(object sender, RoutedEventArgs e)
		{
			FrameworkElement element = (FrameworkElement)sender;

			if (element.Name != null)
			{
				List<FormatStateElementBase> formats = GetFormatsToApply(element);

				if (formats != null)
				{
					// The parked list is cleared before applying, so it does not stay attached to
					// the element.
					SetFormatsToApply(element, null);

					ApplyFirstFormat(element, formats);
				}
			}

			// The handler detaches itself whether or not a format was applied.
			element.Loaded -= FrameworkElement_Loaded;
		}

		private static void ApplyFirstFormat(FrameworkElement element, List<FormatStateElementBase> formats)
		{
			// Matching is by Name only. With entries A and B both named grid1, an element named
			// grid1 gets A, and an element with no matching entry is left unchanged.
			FormatStateElementBase format = formats.FirstOrDefault(f => f.Name == element.Name);

			if (format != null)
			{
				FormatStateBehaviorFactory.SetFormatStateBehavior(element, format);
			}
		}

		protected override void SetFormatStateOverride(DependencyObject obj, FormatStateElementBase format)
		{
			ContentControl control = obj as ContentControl;
			ContentControlFormatState controlFormat = format as ContentControlFormatState;
			List<FormatStateElementBase> formats = null;

			if (control != null)
			{
				// The incoming children state is merged into the control's stored list, and that
				// list is then pushed down to the descendants.
				formats = GetStoredFormatState(control);

				if (formats == null)
				{
					formats = new List<FormatStateElementBase>();
					SetStoredFormatState(control, formats);
				}

				UIFormatStateManager.MergeFormats(formats, controlFormat.ChildrenFormatState);

				ApplyFormatState(control, formats);
			}
		}

		protected override FormatStateElementBase GetFormatStateOverride(DependencyObject obj)
		{
			ContentControl control = obj as ContentControl;
			ContentControlFormatState contentControlFormat = new ContentControlFormatState();

			contentControlFormat.Name = control.Name;
			contentControlFormat.ChildrenFormatState = new List<FormatStateElementBase>();

			if (control != null)
			{
				List<FormatStateElementBase> formats = GetStoredFormatState(control);

				if (formats == null)
				{
					formats = new List<FormatStateElementBase>();
					SetStoredFormatState(control, formats);
				}

				// The stored list becomes the children of the returned state once it has been
				// merged with the state read from the control.
				MergeFormatsFromComponent(control, formats);

				contentControlFormat.ChildrenFormatState.AddRange(formats);
			}

			return contentControlFormat;
		}

		protected override Type InternalGetType()
		{
			return typeof(ContentControl);
		}
	}
}
