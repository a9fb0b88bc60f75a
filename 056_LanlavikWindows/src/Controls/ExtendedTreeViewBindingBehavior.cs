using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
	/// <summary>Classe de fonctionnement pour le contrôle <see cref="ExtendedTreeView"/>.</summary>
	/// <remarks>
	/// La synchronisation du <see cref="DependencyProperty"/> <see cref="ExtendedTreeView.SelectedItemProperty"/> est réalisée dans l'évènement
	/// <see cref="ExtendedTreeView.SelectedItemChanged"/> plutôt que sur la propriété ou évènement usuel du <see cref="DataTemplate"/>, car
	/// la méthode UpdateSourceTrigger.PropertyChanged n'y sont pas bien géré.
	/// </remarks>
	class ExtendedTreeViewBindingBehavior : ControlBindingBehavior
	{
		protected override Type InternalGetType()
		{
			return typeof(ExtendedTreeView);
		}

		protected override DependencyProperty[] MainBindingProperties
		{
			get
			{
				return new DependencyProperty[]
				{
					ExtendedTreeView.SelectedItemProperty
				};
			}
		}

		protected override void OnAttach(FrameworkElement frameworkElement)
		{
			base.OnAttach(frameworkElement);
			// The cast throws if the behavior is attached to anything other than an
			// ExtendedTreeView, as InternalGetType declares.
			ExtendedTreeView treeView = (ExtendedTreeView)frameworkElement;
			treeView.IsExpandedChanging += TreeView_IsExpandedChanging;
			treeView.SelectedItemChanged += TreeView_SelectedItemChanged;
		}

		protected override void OnDetach(FrameworkElement frameworkElement)
		{
			// Handlers are removed here to match OnAttach, so the control does not keep calling
			// this behavior after detach.
			base.OnDetach(frameworkElement);
			ExtendedTreeView treeView = (ExtendedTreeView)frameworkElement;
			treeView.IsExpandedChanging -= TreeView_IsExpandedChanging;
			treeView.SelectedItemChanged -= TreeView_SelectedItemChanged;
		}

		/// <summary>Méthode de mise à jour de la propriété via le <see cref="DataTemplate"/></summary>
		/// <remarks>
		/// Le <see cref="Dispatcher.BeginInvoke(Delegate, DispatcherPriority, object[])"/> permet de tenir compte des modifications apportés aux données lies
		/// </remarks>
		DispatcherOperation _selectedItemUpdateSource_dispatcherOperation;
		void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			ExtendedTreeView treeView = sender as ExtendedTreeView;
			// Without a binding on SelectedItem there is no source to push to, and nothing is
			// queued.
			BindingExpression be = BindingOperations.GetBindingExpression(treeView, ExtendedTreeView.SelectedItemProperty);
			if (be != null)
			{
				// On abandonne l'opération pour en relancer une nouvelle
				if (_selectedItemUpdateSource_dispatcherOperation != null)
					_selectedItemUpdateSource_dispatcherOperation.Abort();
				// Each selection change aborts the update still queued from the previous change,
				// so only the latest selection reaches the source and the source never receives an
				// older value after a newer one.
				_selectedItemUpdateSource_dispatcherOperation = Application.Current.Dispatcher.BeginInvoke(new Action(delegate()
				{
					// Cleared first so the next selection change does not abort an operation that
					// is already running.
					_selectedItemUpdateSource_dispatcherOperation = null;
					// The binding may have been detached while the update was queued; updating a
					// detached or unattached expression is skipped.
					if (be.Status != BindingStatus.Detached && be.Status != BindingStatus.Unattached)
					{
						bool hasValidation;
						BindingHelper.UpdateSource(be, out hasValidation);
					}
				}), DispatcherPriority.Normal);
			}
		}

		void TreeView_IsExpandedChanging(object sender, PropertyChangingEventArgs e)
		{
			ExtendedTreeViewItem treeViewItem = e.Source as ExtendedTreeViewItem;
			if (treeViewItem != null)
			{
				BindingExpression expression = BindingOperations.GetBindingExpression(treeViewItem, TreeViewItem.IsExpandedProperty);
				if (expression != null)
					e.Cancel = !EditOnBindingExpression(new BindingExpression[] { expression }, treeViewItem);
			}
		}

		protected internal override void KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");

			switch (e.Key)
			{
				// Escape is deliberately not passed to the base handling and is left to the tree.
				case System.Windows.Input.Key.Escape:
					break;

				default:
					base.KeyDown(sender, e);
					break;
			}
		}
	}
}
