/*
 * An abstract toolbar or menu action that holds child actions and passes its lifecycle calls on to
 * them: ribbon element generation, finalization, visual cleanup, mode changes, refresh, data
 * context and resource context. The child collection is created on first use. Each change to it
 * sets or clears the child's Parent, updates the read-only HasControls flag, re-coerces Visibility
 * and then calls the subclass hook ControlCollectionChanged. Visibility coercion collapses an
 * action that has children but no visible child, unless IsVisibleWhenNoVisibleChild is true.
 */
using System.ComponentModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Commands;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Classe de base pour les actions boutons des menus et ToolBars
	/// </summary>
	[DefaultProperty("Controls")]
	[ContentProperty("Controls")]
	public abstract class ToolBarControlAction : ToolBarControlActionBase
	{
		#region Constructors
		public ToolBarControlAction() : base()
		{
			// Coerces Visibility once at construction, so the rule in OnVisibilityChanging takes
			// effect before any child is added.
			CoerceValue(VisibilityProperty);
		}
		#endregion Constructors

		#region Properties
		#region PartialControlCollectionChanged
        /// <summary>
        /// Subclass hook that OnControlCollectionChanged calls last, after Parent, HasControls and
        /// Visibility have been updated for the change.
        /// </summary>
        protected abstract void ControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e);
        #endregion PartialControlCollectionChanged

        /// <summary>
        /// Children with no context, or with the context this action had before, take on this
        /// action's context. Children with a different explicit context keep it.
        /// </summary>
        protected internal override void OnResourceContextChanged(string oldValue, string newValue)
        {
            base.OnResourceContextChanged(oldValue, newValue);
            string resourceContext = LocalizedResourceManager.GetResourceContext(this);
            foreach (ToolBarControlActionBase control in Controls)
            {
                string controlContext = LocalizedResourceManager.GetResourceContext(control);
                // Example: this action's context goes from "A" to "B". A child with "A" or with no
                // context becomes "B", while a child with "C" keeps "C".
                if (string.IsNullOrEmpty(controlContext) || string.Equals(controlContext, oldValue, StringComparison.Ordinal))
                {
                    LocalizedResourceManager.SetResourceContext(control, resourceContext);
                }
            }
        }

		#region IToolBarElement Members
		protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
		{
			// The base builds this action's own element. Child elements are appended only when
			// generateChild is true and that element is an ItemsControl, and each child builds its
			// own subtree the same way.
			FrameworkElement element = base.GenerateRibbonElement(generateChild);
			ItemsControl generatedItemsControlVisualElement = element as ItemsControl;

			if (generateChild && generatedItemsControlVisualElement != null)
			{
				foreach (ToolBarControlActionBase action in Controls)
				{
					generatedItemsControlVisualElement.Items.Add(action.GenerateRibbonElement(generateChild));
				}
			}

			return element;
		}
		#endregion IToolBarElement Members

		protected internal override void DoFinalize()
		{
			// Children are finalized before this action's base DoFinalize runs. CleanVisualList
			// below uses the opposite order, base first.
			foreach (ToolBarControlActionBase control in Controls)
			{
				control.DoFinalize();
			}

			base.DoFinalize();
		}

		protected internal override void CleanVisualList()
		{
			base.CleanVisualList();

			foreach (ToolBarControlActionBase control in Controls)
			{
				control.CleanVisualList();
			}
		}
		#region HasControls
		// Create a key to write PropertyKey property for dependencyproperty.
		private static readonly DependencyPropertyKey HasControlsPropertyKey = DependencyProperty.RegisterReadOnly("HasControls", typeof(bool), typeof(ToolBarControlAction), new PropertyMetadata(false));


		/// <summary>
		/// Public read-only view of the flag. It is written only through HasControlsPropertyKey, in
		/// OnControlCollectionChanged.
		/// </summary>
		public static readonly DependencyProperty HasControlsProperty = HasControlsPropertyKey.DependencyProperty;

		public bool HasControls
		{
			get
			{
				return (bool)GetValue(HasControlsProperty);
			}
		}
		#endregion HasControls

		#region IsVisibleWhenNoVisibleChild

		/// <summary>
		/// The default is false, so an action whose children are all Collapsed collapses itself.
		/// Setting it to true lets the base rule decide instead.
		/// </summary>
		public static readonly DependencyProperty IsVisibleWhenNoVisibleChildProperty = DependencyProperty.Register("IsVisibleWhenNoVisibleChild", typeof(bool), typeof(ToolBarControlAction), new UIPropertyMetadata(false, IsVisibleWhenNoVisibleChildPropertyChanged));

		public bool IsVisibleWhenNoVisibleChild
		{
			get
			{
				return (bool)GetValue(IsVisibleWhenNoVisibleChildProperty);
			}
			set
			{
				SetValue(IsVisibleWhenNoVisibleChildProperty, value);
			}
		}

		private static void IsVisibleWhenNoVisibleChildPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			// Changing the flag re-runs Visibility coercion so that OnVisibilityChanging applies
			// the new setting immediately.
			sender.CoerceValue(VisibilityProperty);
		}
		#endregion IsVisibleWhenNoVisibleChild

		#endregion Properties

		#region Attributes
		/// <summary>
		/// Stays null until Controls is first read.
		/// </summary>
		private ObservableCollection<ToolBarControlActionBase> _controls = null;
		#endregion Attributes

		#region Methods
		#region IToolBarElement Members
		public ObservableCollection<ToolBarControlActionBase> Controls
		{
			get
			{
				// Because the collection is created only here, the change handler is subscribed
				// exactly once.
				if (_controls == null)
				{
					_controls = new ObservableCollection<ToolBarControlActionBase>();
					_controls.CollectionChanged += new NotifyCollectionChangedEventHandler(OnControlCollectionChanged);
				}

				return _controls;
			}
		}
		#endregion IToolBarElement Members

		protected override void OnNewDataContext(object datacontext)
		{
			foreach (ToolBarControlActionBase action in Controls)
			{
				// Each child receives the new data context by a direct SetValue on its
				// DataContextProperty.
				action.SetValue(FrameworkElement.DataContextProperty, datacontext);
			}
		}

		#region CollectionChanged
		private void OnControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Only Add and Remove adjust Parent. Every action, whatever its kind, then goes on to
			// the shared updates below.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (ToolBarControlActionBase newItem in e.NewItems)
					{
						newItem.Parent = this;
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (ToolBarControlActionBase oldItem in e.OldItems)
					{
						oldItem.Parent = null;
					}
					break;
				case NotifyCollectionChangedAction.Reset:
					break;
				case NotifyCollectionChangedAction.Replace:
					break;
				case NotifyCollectionChangedAction.Move:
					break;
			}

			// Example: removing the only child makes Count 0, so HasControls becomes false and the
			// coercion that follows falls through to the base rule.
			SetValue(HasControlsPropertyKey, _controls != null && _controls.Count > 0);
			CoerceValue(VisibilityProperty);

			ControlCollectionChanged(sender, e);
		}
		#endregion CollectionChanged

		internal override void SetMode(ToolBarMode mode)
		{
			base.SetMode(mode);

			foreach (ToolBarControlActionBase controlAction in Controls)
			{
				// Children flagged for minimized mode are first offered to the root's minimized
				// ribbon. Every child then receives the mode itself, which recurses down the tree.
				if (ToolBarRootAction.GetIsVisibleInMinimizedMode(controlAction))
				{
					PartialSetMode(mode, controlAction);
				}

				controlAction.SetMode(mode);
			}
		}

		private void PartialSetMode(ToolBarMode mode, ToolBarControlActionBase control)
		{
			// Only Minimized mode does anything here. The Contains check stops the same control
			// from being added twice when Minimized is set again.
			if (mode == ToolBarMode.Minimized)
			{
				IMinimizedToolBarControlAction action = control as IMinimizedToolBarControlAction;
				if (action != null && ToolBarRootAction.GetIsVisibleInMinimizedMode(action as DependencyObject))
				{
					// The root is looked up from this action, so a detached action (root null)
					// adds nothing.
					ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);
					if (root != null && !root.MinimizedRibbon.Items.Contains(action.GetMinimizedRibbonControl()))
					{
						root.MinimizedRibbon.Items.Add(action.GetMinimizedRibbonControl());
					}
				}
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			// The base refreshes first, then each child in collection order.
			foreach (ToolBarControlActionBase controlAction in Controls)
			{
				controlAction.Refresh();
			}
		}

		protected override void OnAfterExecute()
		{
			base.OnAfterExecute();

			// When tracing is on, each execution is recorded under the parent's ToolBarActionId,
			// but only if the parent is a ToolBarControlActionSource.
			if (RibbonHelper.ActivateTracing)
			{
				ToolBarControlActionSource action = Parent as ToolBarControlActionSource;
				if (action != null)
				{
					RibbonHelper.RecordExecutedAction(action.ToolBarActionId);
				}
			}
		}

		protected override Visibility OnVisibilityChanging(Visibility newValue)
		{
			// For Menu sections (New menus)
			// We want to hide the Menu section when it does not have visible child (Menuitem or MenuItemMru)
			if (HasControls)
			{
				// Example: two children, both Collapsed, and the flag false gives Collapsed
				// whatever value was requested. If one child is Hidden, the request passes to the
				// base.
				if (HasVisibleChild() == false && IsVisibleWhenNoVisibleChild == false)
				{
					return Visibility.Collapsed;
				}
			}

			return base.OnVisibilityChanging(newValue);
		}

		protected bool HasVisibleChild()
		{
			bool bHasVisibleChild = false;
			if (HasControls)
			{
				for (int iIndex = 0; iIndex < Controls.Count; iIndex++)
				{
					// Only Collapsed counts as invisible, so a Hidden child still counts as
					// visible here. The loop stops at the first such child.
					if (Controls[iIndex].Visibility != Visibility.Collapsed)
					{
						bHasVisibleChild = true;
						break;
					}
				}
			}
			return bHasVisibleChild;
		}
        #endregion Methods
    }
}
