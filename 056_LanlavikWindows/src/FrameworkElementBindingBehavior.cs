/*
 * Binding behavior for framework elements that adds lazy loading. When the attached LoadOnVisible
 * property is true, the element's visibility and its load-on-visible flag are written onto the
 * view that owns the bound property, and the binding target is refreshed. OnAttach hooks Loaded,
 * IsVisibleChanged and DataContextChanged; each handler resolves a BindingInfos through
 * GetBindingInfos and pushes the flags through TrySetIsVisibleAndLoadOnVisibleProperties. The
 * owning view must be a list view, entity view or module; otherwise an exception is thrown. Cancel
 * and edit requests go to BindingHelper, and editing is refused for read-only elements.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows
{
	public abstract class FrameworkElementBindingBehavior : BindingBehavior
	{
		/// <summary>
		/// Names which dependency property of the element carries the binding used for lazy
		/// loading; the binding expression is read through it.
		/// </summary>
		public static readonly DependencyProperty DependencyPropertyBindedProperty = DependencyProperty.RegisterAttached("DependencyPropertyBinded", typeof(DependencyProperty), typeof(FrameworkElementBindingBehavior));

		/// <summary>
		/// Nullable and null by default; lazy loading is active only when this is explicitly true.
		/// </summary>
		public static readonly DependencyProperty LoadOnVisibleProperty = DependencyProperty.RegisterAttached("LoadOnVisible", typeof(bool?), typeof(FrameworkElementBindingBehavior), new PropertyMetadata(null));

		protected override Type InternalGetType() => typeof(FrameworkElement);

		protected override void LaunchUpdateSourceOfBindingExpression(UpdateSourceValidation validationResult, IInputElement target)
		{
			BindingHelper.UpdateSourceOfBindingExpression(validationResult);
		}

		protected override bool CancelOnBindingExpression(BindingExpression[] bindingExpression, IInputElement target)
		{
			// Runs before the check, so the before hook fires even when cancelling fails; the
			// after hook runs only on success.
			BeforeCancelOnBindingExpression(target);
			if (BindingHelper.CanCancelUpdateTarget(bindingExpression) && BindingHelper.CancelUpdateTarget(bindingExpression))
			{
				AfterCancelOnBindingExpression(target);
				return true;
			}
			return false;
		}

		protected override bool EditOnBindingExpression(BindingExpression[] bindingExpression, IInputElement target)
		{
			UIElement uielem = target as UIElement;
			if (uielem != null && !CanEditOnBindingExpression(uielem))
			{
				return false;
			}
			return BindingHelper.EditOnBindingExpression(bindingExpression);
		}

		protected virtual bool CanEditOnBindingExpression(UIElement uiElement) => !UIElementUtils.GetReadOnlyState(uiElement);

		protected static bool ShouldManagerLazyLoading(FrameworkElement frameworkElement)
		{
			return ((bool?)frameworkElement.GetValue(LoadOnVisibleProperty)).HasValue && ((bool?)frameworkElement.GetValue(LoadOnVisibleProperty)).Value;
		}

		protected override void OnAttach(FrameworkElement frameworkElement)
		{
			if (ShouldManagerLazyLoading(frameworkElement))
			{
				frameworkElement.DataContextChanged += FrameworkElementBindingBehavior_DataContextChanged;
				frameworkElement.IsVisibleChanged += FrameworkElement_IsVisibleChanged;
				// An element that is not yet loaded waits for Loaded. A loaded one is updated now,
				// or at Input priority while its binding expression is still Unattached.
				if (!frameworkElement.IsLoaded)
				{
					frameworkElement.Loaded += FrameworkElement_Loaded;
				}
				else
				{
					DependencyProperty prop = (DependencyProperty)frameworkElement.GetValue(DependencyPropertyBindedProperty);
					BindingExpression bindingExpression = frameworkElement.GetBindingExpression(prop);
					if (bindingExpression != null && bindingExpression.Status == BindingStatus.Unattached)
					{
						System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
						{
							UpdatePropertiesOfLazyLoading(frameworkElement, true);
						}), System.Windows.Threading.DispatcherPriority.Input);
					}
					else
					{
						UpdatePropertiesOfLazyLoading(frameworkElement, true);
					}
				}
			}
		}

		protected override void OnDetach(FrameworkElement frameworkElement)
		{
			// Removes all three handlers whether or not OnAttach added them.
			frameworkElement.IsVisibleChanged -= FrameworkElement_IsVisibleChanged;
			frameworkElement.DataContextChanged -= FrameworkElementBindingBehavior_DataContextChanged;
			frameworkElement.Loaded -= FrameworkElement_Loaded;
		}

		private void FrameworkElement_Loaded(object sender, RoutedEventArgs e)
		{
			FrameworkElement fe = (FrameworkElement)sender;
			try
			{
				UpdatePropertiesOfLazyLoading(fe, true);
			}
			finally
			{
				// Removed in finally, so the handler runs once per attachment even if the update
				// throws.
				fe.Loaded -= FrameworkElement_Loaded;
			}
		}

		private void FrameworkElementBindingBehavior_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement fe = (FrameworkElement)sender;
			// DataContext changes while the element is not loaded are ignored.
			if (fe.IsLoaded)
			{
				if (e.NewValue != null)
				{
					BindingInfos bindingInfos = GetBindingInfos(fe);
					// Pushes the flags only when the source has no load-on-visible value yet or
					// its stored visibility differs from the element's; the target refresh is
					// deferred.
					if (bindingInfos != null && (!GetLoadOnVisibleValue(bindingInfos).HasValue || GetIsVisibleValue(bindingInfos).Value != fe.IsVisible))
					{
						TrySetIsVisibleAndLoadOnVisibleProperties(bindingInfos, false);
					}
				}
				else
				{
					// With a null context, the refresh waits until DataBind priority and runs only
					// if the element is still loaded.
					System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
					{
						if (fe.IsLoaded)
						{
							UpdatePropertiesOfLazyLoading(fe, false);
						}
					}), System.Windows.Threading.DispatcherPriority.DataBind);
				}
			}
		}

		private void FrameworkElement_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement fe = (FrameworkElement)sender;
			// Becoming visible refreshes the target at once; becoming hidden only schedules a
			// refresh, which runs later only if the element is then loaded and visible.
			UpdatePropertiesOfLazyLoading(fe, (bool)e.NewValue);
		}

		internal void UpdatePropertiesOfLazyLoading(FrameworkElement frameworkElement, bool canUpdateTarget)
		{
			// A null result means no view was found, and nothing is done.
			BindingInfos bindingInfos = GetBindingInfos(frameworkElement);
			if (bindingInfos != null)
			{
				TrySetIsVisibleAndLoadOnVisibleProperties(bindingInfos, canUpdateTarget);
			}
		}

		private void TrySetIsVisibleAndLoadOnVisibleProperties(BindingInfos bindingInfos, bool canUpdateTarget)
		{
			BindingExpression bindingExpression = bindingInfos.TargetControl.GetBindingExpression((DependencyProperty)bindingInfos.TargetControl.GetValue(DependencyPropertyBindedProperty));
			if (bindingExpression != null && bindingExpression.ParentBinding != null && bindingExpression.ParentBinding.Path != null)
			{
				object parentView = bindingInfos.ParentView;
				IReadOnlyPropertyDescriptorInternal readPropDesc = bindingInfos.ParentViewBindedProperty;
				bool loadOnVisible = (bool)bindingInfos.TargetControl.GetValue(LoadOnVisibleProperty);
				bool isVisible = bindingInfos.TargetControl.IsVisible;
				// For a list view, the flags are written on every item it enumerates, each taken
				// as an EditableAdapterBase; for an entity view or module, they are written on the
				// view itself.
				if (parentView is IListViewInternal)
				{
					foreach (EditableAdapterBase editableAdapterBase in (IEnumerable)parentView)
					{
						readPropDesc.SetLoadOnVisiblePropertyValue(editableAdapterBase, loadOnVisible);
						readPropDesc.SetIsVisiblePropertyValue(editableAdapterBase, isVisible);
					}
				}
				else if (parentView is IEntityViewBase || parentView is IUIModule)
				{
					readPropDesc.SetLoadOnVisiblePropertyValue(parentView, loadOnVisible);
					readPropDesc.SetIsVisiblePropertyValue(parentView, isVisible);
				}
				else
				{
					throw new Exception("Lazy loading runs only with Modules, Views or ListViews!");
				}
				// When false, the refresh is queued at Input priority and skipped if the control
				// is by then unloaded or hidden.
				if (canUpdateTarget)
				{
					bindingExpression.UpdateTarget();
				}
				else
				{
					System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
					{
						if (bindingInfos.TargetControl.IsLoaded && bindingInfos.TargetControl.IsVisible)
						{
							bindingExpression.UpdateTarget();
						}
					}), System.Windows.Threading.DispatcherPriority.Input);
				}
			}
			else
			{
				throw new Exception("BindingExpression is not correct!");
			}
		}

		private BindingInfos GetBindingInfos(FrameworkElement sender)
		{
			DependencyProperty prop = (DependencyProperty)sender.GetValue(DependencyPropertyBindedProperty);
			BindingExpression bindingExpression = sender.GetBindingExpression(prop);
			if (bindingExpression != null && bindingExpression.ParentBinding != null && bindingExpression.ParentBinding.Path != null)
			{
				// Example: the path "Order.Customer" splits into two segments, so the view is
				// searched through BindingHelper; a single segment uses the data item or the
				// nearest DataContext.
				string[] pathes = bindingExpression.ParentBinding.Path.Path.Split('.');
				object parentView;
				if (pathes.Length > 1)
				{
					BindingExpression bindingExpression2 = BindingHelper.FindBindingExpressionView(bindingExpression);
					if (bindingExpression2 != null)
					{
						bindingExpression = bindingExpression2;
					}
					// A source item that is an OwnedEditableObjectBase is kept; any other falls
					// back to the expression's DataItem.
					parentView = BindingHelper.GetSourceItem(bindingExpression);
					if (!(parentView is OwnedEditableObjectBase))
					{
						parentView = bindingExpression.DataItem;
					}
				}
				else if (bindingExpression.DataItem != null && (prop == FrameworkElement.DataContextProperty || bindingExpression.DataItem.Equals(sender.DataContext)))
				{
					// Used when the bound property is DataContext itself, or when the data item
					// equals the element's DataContext.
					parentView = bindingExpression.DataItem;
				}
				else
				{
					FrameworkElement fe = sender;
					object dataContext = fe.DataContext;
					// Otherwise walks the Parent chain until an element has a DataContext;
					// reaching the root leaves null.
					while (dataContext == null)
					{
						fe = (FrameworkElement)fe.Parent;
						if (fe == null)
						{
							break;
						}
						dataContext = fe.DataContext;
					}
					parentView = dataContext;
				}
				// A null view, or a value whose runtime type is named NamedObject, counts as no
				// usable view, so null is returned.
				if (parentView == null || parentView.GetType().Name.Equals("NamedObject"))
				{
					return null;
				}
				IReadOnlyPropertyDescriptorInternal parentViewBindedProperty = null;
				// The property name is the last path segment, e.g. "Customer" for
				// "Order.Customer".
				string bracketFreePath = pathes[pathes.Length - 1];
				InputPropertyDescriptor.TryGetPropertyDescriptor(parentView, bracketFreePath, out InputPropertyDescriptor propDesc);
				if (propDesc != null)
				{
					parentViewBindedProperty = propDesc as IReadOnlyPropertyDescriptorInternal;
				}
				BindingInfos result;
				if (parentView is IListViewInternal)
				{
					if (propDesc == null)
					{
						// A list view without the property retries the lookup on its first generic
						// type argument.
						InputPropertyDescriptor.TryGetPropertyDescriptor(parentView.GetType().GetGenericArguments()[0], pathes[pathes.Length - 1], out propDesc);
						if (propDesc != null)
						{
							parentViewBindedProperty = propDesc as IReadOnlyPropertyDescriptorInternal;
						}
					}
					// No descriptor found means no BindingInfos, so lazy loading is skipped for
					// this element.
					result = ((propDesc != null) ? new BindingInfos
					{
						ParentView = parentView,
						ParentViewBindedProperty = parentViewBindedProperty,
						TargetControl = sender
					} : null);
				}
				else if (parentView is IEntityViewBase || parentView is IUIModule)
				{
					result = ((propDesc != null) ? new BindingInfos
					{
						ParentView = parentView,
						ParentViewBindedProperty = parentViewBindedProperty,
						TargetControl = sender
					} : null);
				}
				else
				{
					throw new Exception("Lazy loading runs only with Modules, Views or ListViews!");
				}
				return result;
			}
			// Without a usable binding expression, elements not created from a template return
			// null, and templated ones throw.
			if (sender.TemplatedParent == null)
			{
				return null;
			}
			throw new Exception("BindingExpression is not correct!");
		}

		private bool? GetLoadOnVisibleValue(BindingInfos bindingInfos)
		{
			if (bindingInfos.ParentView != null)
			{
				if (bindingInfos.ParentView is IListViewInternal listView)
				{
					// List views answer for their current item, not for the whole list.
					return bindingInfos.ParentViewBindedProperty.GetLoadOnVisiblePropertyValue(listView.CurrentItem);
				}
				return bindingInfos.ParentViewBindedProperty.GetLoadOnVisiblePropertyValue(bindingInfos.ParentView);
			}
			throw new Exception("Parent view can't be null! ");
		}

		private bool? GetIsVisibleValue(BindingInfos bindingInfos)
		{
			if (bindingInfos.ParentView != null)
			{
				if (bindingInfos.ParentView is IListViewInternal listView)
				{
					return bindingInfos.ParentViewBindedProperty.GetIsVisiblePropertyValue(listView.CurrentItem);
				}
				return bindingInfos.ParentViewBindedProperty.GetIsVisiblePropertyValue(bindingInfos.ParentView);
			}
			throw new Exception("Parent view can't be null! ");
		}
	}
}
