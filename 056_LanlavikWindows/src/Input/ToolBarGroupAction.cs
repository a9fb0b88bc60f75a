/*
 * A ribbon group action that holds child control actions and mirrors every change to that
 * collection onto each generated RibbonGroup in VisualList, onto the root's minimized ribbon and
 * onto the group's first RibbonGroupSizeDefinition. Adding a child sets its Parent and appends its
 * element plus a matching size definition. Removing a child clears its Parent, removes its visuals
 * and size definitions, and then either finalizes the child or clears its id. The group collapses
 * while no child is visible, and it re-coerces the Visibility of its parent tab or group when its
 * own visibility or parent changes. Mode, data context, resource context, finalization, cleanup
 * and id removal are passed on to children, and command handlers are attached to each group's
 * ExtendedRibbonCommand.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Commands;
using System.Windows.Input;
using System.Windows.Interop;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Cette action d'application créé un RibbonGroup
	/// </summary>
	[DefaultProperty("Controls")]
	[ContentProperty("Controls")]
	public class ToolBarGroupAction : ToolBarActionBase
	{
		#region Attributes
		/// <summary>
		/// Created and subscribed in the constructor and never replaced, so Controls is never null.
		/// </summary>
		private ObservableCollection<ToolBarControlActionBase> _controls = null;
		#endregion Attributes

		#region Constructors
		public ToolBarGroupAction() : base()
		{
			_controls = new ObservableCollection<ToolBarControlActionBase>();
			_controls.CollectionChanged += OnControlCollectionChanged;

			// Coerces Visibility at construction. With no children, OnVisibilityChanging returns
			// Collapsed for the new group.
			CoerceValue(VisibilityProperty);

		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Titre du groupe sous le nom que le XAML emploie : c'est l'en-tête (<see cref="ActionBase.Header"/>) du groupe.
		/// </summary>
		public object Title
		{
			get { return Header; }
			set { Header = value; }
		}

		/// <summary>
		/// Visibilité demandée pour le titre du groupe (Visible par défaut).
		/// </summary>
		public static readonly DependencyProperty TitleVisibilityProperty =
			DependencyProperty.Register("TitleVisibility", typeof(Visibility), typeof(ToolBarGroupAction), new UIPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Visibilité demandée pour le titre du groupe (Visible par défaut).
		/// </summary>
		public Visibility TitleVisibility
		{
			get { return (Visibility)GetValue(TitleVisibilityProperty); }
			set { SetValue(TitleVisibilityProperty, value); }
		}

		/// <summary>
		/// There is no setter. Children are changed only through the collection, so every change
		/// passes through OnControlCollectionChanged.
		/// </summary>
		public ObservableCollection<ToolBarControlActionBase> Controls
		{
			get
			{
				return _controls;
			}
		}

		private void OnControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// HasControls is updated before Parent is set. Its change callback
			// (HasControlsPropertyChanged) therefore re-coerces Visibility when the first child
			// arrives or the last one leaves.
			SetValue(HasControlsPropertyKey, _controls != null && _controls.Count > 0);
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

			// The generated visuals are updated only after every added or removed child has had
			// its Parent set or cleared.
			PartialControlCollectionChanged(sender, e);
		}

		private void PartialControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The root is null while the group is not attached. In that case the minimized ribbon
			// is left untouched in both Add and Remove.
			ToolBarRootAction action = ToolBarRootAction.GetRootOfToolBarActionBase(this);
			// Holds children that had an action id when removal began. Once their id is cleared
			// they still take the else branch, so they are never finalized here.
			List<ToolBarControlActionBase> registeredChildren = new List<ToolBarControlActionBase>();


			if (VisualList.Count == 0)
			{
				// When no group has been generated yet, AutoGenerateRibbonElement is called first.
				// The loop then works on whatever VisualList holds afterwards.
				AutoGenerateRibbonElement();
			}



			foreach (RibbonGroup visual in VisualList)
			{

				// Je récupère la taille du premier groupe afin de l'inserer dans le premier RibbonGroupeSize
				RibbonGroupSizeDefinition firstRibbonGroupSizeDefinition = null;
				// Only the first size definition receives per-control entries.
				// InitializeRibbonElement creates it as the non-collapsed one.
				if (visual != null && visual.GroupSizeDefinitions != null && visual.GroupSizeDefinitions.Count > 0 && visual.GroupSizeDefinitions[0] != null)
				{
					firstRibbonGroupSizeDefinition = visual.GroupSizeDefinitions[0];
				}


				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems != null)
						{
							foreach (ToolBarControlActionBase test in e.NewItems)
							{
								if (test != null)
								{
									// Insert the new Control in the Minimized Ribbon as well (once, for the first group)
									if (action != null && object.ReferenceEquals(visual, VisualList[0]) && ToolBarRootAction.GetIsVisibleInMinimizedMode(test))
									{
										IMinimizedToolBarControlAction minimizedCtrlAction = test as IMinimizedToolBarControlAction;
										if (minimizedCtrlAction != null)
										{
											action.MinimizedRibbon.Items.Add(minimizedCtrlAction.GetMinimizedRibbonControl());
										}
									}

									visual.Controls.Add(test.GenerateRibbonElement() as IRibbonControl);

									// The size definition is appended right after the control, so
									// entry n of ControlSizeDefinitions matches control n of
									// visual.Controls. Remove relies on this when it uses IndexOf.
									if (firstRibbonGroupSizeDefinition != null)
									{
										RibbonControlSizeDefinition ribbonControlSizeDefinition = new RibbonControlSizeDefinition();

										// Example: IconSize Large maps to RibbonImageSize.Large,
										// and every other size maps to Small.
										ribbonControlSizeDefinition.ImageSize = test.IconSize == ToolBarControlIconSize.Large ? RibbonImageSize.Large : RibbonImageSize.Small;

										ribbonControlSizeDefinition.IsImageVisible = test.IsIconVisible;
										ribbonControlSizeDefinition.IsLabelVisible = test.IsHeaderVisible;

										firstRibbonGroupSizeDefinition.ControlSizeDefinitions.Add(ribbonControlSizeDefinition);
									}
								}
							}
							// Passing null as oldValue means only children with an empty context
							// take this group's context. A child with any explicit context keeps
							// it.
							OnResourceContextChanged(null, LocalizedResourceManager.GetResourceContext(this));
						}

						break;
					case NotifyCollectionChangedAction.Remove:
						if (e.OldItems != null)
						{
							foreach (ToolBarControlActionBase test in e.OldItems)
							{
								if (test != null)
								{
									// Walks the child's visuals backwards, so i == 0 marks the
									// child's last visual handled in this pass.
									for (int i = test.VisualList.Count - 1; i >=0; --i)
									{
										if (firstRibbonGroupSizeDefinition != null)
										{
											// The index is read before the Remove call below,
											// which would make IndexOf return -1. A visual that
											// belongs to another group gives -1 and leaves this
											// group's size definitions alone.
											int index = visual.Controls.IndexOf(test.VisualList[i] as IRibbonControl);

											if (index != -1)
											{
												firstRibbonGroupSizeDefinition.ControlSizeDefinitions.RemoveAt(index);
											}
										}

										// Remove the Control to be removed in the Minimized Ribbon as well
										if (action != null && ToolBarRootAction.GetIsVisibleInMinimizedMode(test))
										{
											IMinimizedToolBarControlAction minimizedCtrlAction = test as IMinimizedToolBarControlAction;
											if (minimizedCtrlAction != null)
											{
												action.MinimizedRibbon.Items.Remove(minimizedCtrlAction.GetMinimizedRibbonControl());
											}
										}

										visual.Controls.Remove(test.VisualList[i] as IRibbonControl);

										// A child with no action id is finalized, once its last
										// visual has left the last group. A registered child only
										// has its id cleared, so it stays usable elsewhere.
										if (string.IsNullOrEmpty(test.ToolBarActionId) && !registeredChildren.Contains(test))
										{
											// Example: a child without an id is finalized only on
											// the pass for the last group in VisualList, and only
											// when that pass reaches the child's visual at index
											// 0.
											if (i == 0 && object.ReferenceEquals(visual, VisualList[VisualList.Count - 1]))
											{
												test.DoFinalize();
											}
										}
										else
										{
											registeredChildren.Add(test);
											test.ToolBarActionId = string.Empty;
										}
									}
								}
							}
						}
						break;
					case NotifyCollectionChangedAction.Move:
						break;
					case NotifyCollectionChangedAction.Replace:
						break;
					case NotifyCollectionChangedAction.Reset:
						visual.Controls.Clear();
						break;
				}
			}
		}

		#region HasControls

		// Create a key to write PropertyKey property for dependencyproperty.
		private static readonly DependencyPropertyKey HasControlsPropertyKey = DependencyProperty.RegisterReadOnly("HasControls", typeof(bool), typeof(ToolBarControlActionBase), new PropertyMetadata(false));


		/// <summary>
		/// Registered with ToolBarControlActionBase as owner. The static constructor then adds a
		/// change callback for this type.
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

		#endregion Properties

		#region Methods
		static ToolBarGroupAction()
		{
			// The override passes the property key because HasControls is read-only. It attaches
			// HasControlsPropertyChanged for ToolBarGroupAction only.
			HasControlsProperty.OverrideMetadata(typeof(ToolBarGroupAction), new PropertyMetadata(HasControlsPropertyChanged), HasControlsPropertyKey);
		}
		#region HasControls

		/// <summary>
		/// Runs whenever HasControls flips and re-coerces Visibility, so adding the first child or
		/// removing the last updates the group's visibility.
		/// </summary>
		private static void HasControlsPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ToolBarGroupAction action = o as ToolBarGroupAction;
			if (action != null)
			{
				action.CoerceValue(VisibilityProperty);
			}
		}

		protected internal bool HasAtLeastOneVisibleChildControl
		{
			get
			{
				if (HasControls)
				{
					for (int i = 0; i < Controls.Count; i++)
					{
						// A Hidden child counts as visible here. Only Collapsed is excluded.
						if (Controls[i].Visibility != Visibility.Collapsed)
						{
							return true;
						}
					}
				}

				return false;
			}
		}
		#endregion HasControls

		protected override void OnNewDataContext(object datacontext)
		{
			foreach (ToolBarControlActionBase action in Controls)
			{
				// Each child receives the new data context by a direct SetValue on its
				// DataContextProperty.
				action.SetValue(FrameworkElement.DataContextProperty, datacontext);
			}

		}

		internal override void SetMode(ToolBarMode mode)
		{
			base.SetMode(mode);

			foreach (ToolBarControlActionBase control in Controls)
			{
				// Children flagged for minimized mode go through PartialSetMode first. Every child
				// then receives the mode itself.
				if (ToolBarRootAction.GetIsVisibleInMinimizedMode(control))
				{
					PartialSetMode(mode, control);
				}
				control.SetMode(mode);
			}
		}

		private void PartialSetMode(ToolBarMode mode, ToolBarControlActionBase control)
		{
			if (mode == ToolBarMode.Minimized)
			{
				IMinimizedToolBarControlAction action = control as IMinimizedToolBarControlAction;
				if (action != null && ToolBarRootAction.GetIsVisibleInMinimizedMode(action as DependencyObject))
				{
					ToolBarRootAction root = ToolBarRootAction.GetRootOfToolBarActionBase(this);
					// The Contains check keeps a control from being added to the minimized ribbon
					// twice when Minimized is set again.
					if (root != null && !root.MinimizedRibbon.Items.Contains(action.GetMinimizedRibbonControl()))
					{
						root.MinimizedRibbon.Items.Add(action.GetMinimizedRibbonControl());
					}
				}
			}
			// This runs in every mode, once per flagged child, and calls SetCommandTarget on every
			// generated group.
			foreach (RibbonGroup visual in VisualList)
			{
				SetCommandTarget(visual);
			}
		}

		protected override void OnVisibilityChanged()
		{
			// A change in the group's visibility re-coerces the parent's visibility, so a tab or
			// group can collapse once its last visible group is gone.
			CheckParentVisibility();

		}

		protected override void OnParentChanged()
		{
			base.OnParentChanged();
			CheckParentVisibility();
		}

		private void CheckParentVisibility()
		{
			// The parent is tried as a ToolBarTabAction, then as a ToolBarGroupAction. Parents of
			// any other type are not notified.
			ToolBarActionBase parentToolBarActionBase = Parent as ToolBarTabAction;
			if (parentToolBarActionBase == null)
			{
				parentToolBarActionBase = Parent as ToolBarGroupAction;
			}
			if (parentToolBarActionBase != null)
			{
				parentToolBarActionBase.CoerceValue(VisibilityProperty);
			}
		}

		protected override Visibility OnVisibilityChanging(Visibility newValue)
		{
			// Example: a group whose children are all Collapsed, or that has no children, is
			// Collapsed whatever value was requested. Otherwise the base decides.
			if (!HasAtLeastOneVisibleChildControl)
			{
				return Visibility.Collapsed;
			}
			else
			{
				return base.OnVisibilityChanging(newValue);
			}
		}

		public void Refresh()
		{
			// Refreshes only the children, in collection order.
			foreach (ToolBarControlActionBase controlAction in Controls)
			{
				controlAction.Refresh();
			}
		}
		#endregion Methods

		#region IToolBarElement Members
		internal override Type GetRibbonElementType()
		{
			// The element type created for this action. InitializeRibbonElement requires it to be
			// a RibbonGroup.
			return typeof(ExtendedRibbonGroup);
		}

		internal override void InitializeRibbonElement(FrameworkElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			RibbonGroup group = element as RibbonGroup;

			if (group == null)
			{
				throw new ArgumentException("element should be of type RibbonGroup");
			}

			base.InitializeRibbonElement(element);

			// Clears any controls already on the element, so that child controls are added
			// afterwards only by GenerateRibbonElement or the collection handler.
			group.Controls.Clear();
			group.Focusable = false;

			// Both bindings are two-way, so IsEnabled and Visibility stay in step between this
			// action and the group.
			group.SetBinding(RibbonGroup.IsEnabledProperty, new Binding("IsEnabled") { Source = this, Mode = BindingMode.TwoWay });
			group.SetBinding(RibbonGroup.VisibilityProperty, new Binding("Visibility") { Source = this, Mode = BindingMode.TwoWay });
			group.SetBinding(RibbonGroup.CommandProperty, GetMultiBindingForRibbonCommand(group));
			// When the multibinding yields no command, the group falls back to an
			// ExtendedRibbonCommand built on this action. AddCommandEventHandlers attaches
			// handlers only to that type.
			if (group.Command == null)
			{
				group.Command = new ExtendedRibbonCommand(this);
			}

			ExtendedRibbonCommand command = group.Command as ExtendedRibbonCommand;
			InitializeToolTip(group, command);

			// The group itself is passed as the command parameter.
			group.CommandParameter = group;
			group.SetBinding(ButtonBase.CommandTargetProperty, new Binding("CommandTarget") { Source = this, Mode = BindingMode.TwoWay });




			// Two size definitions are created. Index 0, not collapsed, receives the per-control
			// entries, and index 1 is the collapsed layout.
			group.GroupSizeDefinitions = new Collection<RibbonGroupSizeDefinition>();

			// Basically, we use the first RibbonGroupSizeDefinition to insert the RibbonControlSizeDefinitions
			RibbonGroupSizeDefinition MySizeDefinition = new RibbonGroupSizeDefinition();
			MySizeDefinition.IsCollapsed = false;
			group.GroupSizeDefinitions.Add(MySizeDefinition);
			MySizeDefinition = new RibbonGroupSizeDefinition();
			MySizeDefinition.IsCollapsed = true;
			group.GroupSizeDefinitions.Add(MySizeDefinition);
		}
		protected internal override FrameworkElement GenerateRibbonElement(bool generateChild)
		{
			RibbonGroup visual = base.GenerateRibbonElement(generateChild) as RibbonGroup;

			// Children are generated in collection order, each followed by its size definition,
			// the same pairing the Add branch keeps.
			if (generateChild && visual != null)
			{
				RibbonGroupSizeDefinition firstRibbonGroupSizeDefinition = null;
				if (visual != null && visual.GroupSizeDefinitions != null && visual.GroupSizeDefinitions.Count > 0 && visual.GroupSizeDefinitions[0] != null)
				{
					firstRibbonGroupSizeDefinition = visual.GroupSizeDefinitions[0];
				}

				foreach (ToolBarControlActionBase action in Controls)
				{
					FrameworkElement element = action.GenerateRibbonElement(generateChild);
					visual.Controls.Add(element as IRibbonControl);
					if (firstRibbonGroupSizeDefinition != null)
					{
						RibbonControlSizeDefinition ribbonControlSizeDefinition = new RibbonControlSizeDefinition();
						ribbonControlSizeDefinition.ImageSize = action.IconSize == ToolBarControlIconSize.Large ? RibbonImageSize.Large : RibbonImageSize.Small;
						ribbonControlSizeDefinition.IsImageVisible = action.IsIconVisible;
						ribbonControlSizeDefinition.IsLabelVisible = action.IsHeaderVisible;
						firstRibbonGroupSizeDefinition.ControlSizeDefinitions.Add(ribbonControlSizeDefinition);
					}

				}
			}

			return visual;
		}

		internal override void RemoveIdFromActionManager()
		{
			base.RemoveIdFromActionManager();

			// The group's own id is unregistered only when it is non-empty. Each child is then
			// asked to remove its id.
			if (!string.IsNullOrEmpty(ToolBarActionId))
			{
				ActionManager.Instance.UnregisterToolBarGroupAction(ToolBarActionId);
			}

			foreach (ToolBarControlActionBase controlAction in Controls)
			{
				controlAction.RemoveIdFromActionManager();
			}
		}


		protected internal override void DoFinalize()
		{
			// Children are finalized before the base DoFinalize runs for the group.
			foreach (ToolBarControlActionBase control in Controls)
			{
				control.DoFinalize();
			}

			base.DoFinalize();
		}

		protected internal override void CleanVisualList()
		{
			// The base cleans this group's visual list first, then each child cleans its own.
			base.CleanVisualList();

			foreach (ToolBarControlActionBase control in Controls)
			{
				control.CleanVisualList();
			}
		}

		internal override void AddCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
		{
			RibbonGroup group = element as RibbonGroup;
			if (group != null)
			{
				ExtendedRibbonCommand command = group.Command as ExtendedRibbonCommand;
				if (command != null)
				{
					// A null handler is skipped, so the events below can attach one kind of
					// handler at a time.
					if (canExecuteHandler != null)
					{
						command.CanExecute += canExecuteHandler;
					}

					if (executedHandler != null)
					{
						command.Executed += executedHandler;
					}
				}
			}
		}

		internal override void RemoveCommandEventHandlers(FrameworkElement element, CanExecuteRoutedEventHandler canExecuteHandler, ExecutedRoutedEventHandler executedHandler)
		{
			RibbonGroup group = element as RibbonGroup;
			if (group != null)
			{
				ExtendedRibbonCommand command = group.Command as ExtendedRibbonCommand;
				if (command != null)
				{
					if (canExecuteHandler != null)
					{
						command.CanExecute -= canExecuteHandler;
					}

					if (executedHandler != null)
					{
						command.Executed -= executedHandler;
					}
				}
				// Les command sur les boutons n'étant plus utilisé, il ne sert plus à rien et il est libéré de la mémoire
				// (au DoFinalize : les deux handlers ou aucun ; pas au retrait d'un seul handler)
				if ((canExecuteHandler == null) == (executedHandler == null))
					group.Command = null;
			}
		}

		internal event CanExecuteRoutedEventHandler CanExecute
		{
			add
			{
				// Handlers are attached only to groups already in VisualList when the subscription
				// is made.
				foreach (FrameworkElement ed in VisualList)
				{
					AddCommandEventHandlers(ed, value, null);
				}
			}
			remove
			{
				// Removal passes one handler and null, so the command on each group is kept. Only
				// a call with both handlers, or with none, clears it.
				foreach (FrameworkElement ed in VisualList)
				{
					RemoveCommandEventHandlers(ed, value, null);
				}
			}

		}

		internal event ExecutedRoutedEventHandler Executed
		{
			add
			{
				foreach (FrameworkElement ed in VisualList)
				{
					AddCommandEventHandlers(ed, null, value);
				}
			}
			remove
			{
				foreach (FrameworkElement ed in VisualList)
				{
					RemoveCommandEventHandlers(ed, null, value);
				}
			}
		}

		protected override void CommandChanged(DependencyPropertyChangedEventArgs e)
		{
			base.CommandChanged(e);

			// Used to add the small button just under the group when a command is assigned
			if (e.OldValue == null && e.NewValue != null)
			{
				foreach (RibbonGroup group in VisualList)
				{
					group.HasDialogLauncher = true;
				}
			}
		}
		#endregion IToolBarElement Members


		protected internal override void OnResourceContextChanged(string oldValue, string newValue)
		{
			base.OnResourceContextChanged(oldValue, newValue);
			// The effective context is read back from this action rather than taken from newValue,
			// and that value is what children receive.
			string resourceContext = LocalizedResourceManager.GetResourceContext(this);
			foreach (ToolBarControlActionBase control in Controls)
			{
				string controlContext = LocalizedResourceManager.GetResourceContext(control);
				// Children with no context, or with the context this action had before, follow
				// this action. Children with a different explicit context keep it.
				if (string.IsNullOrEmpty(controlContext) || string.Equals(controlContext, oldValue, StringComparison.Ordinal))
				{
					LocalizedResourceManager.SetResourceContext(control, resourceContext);
				}
			}
		}

		protected override void RegisterToolBarAction()
		{
			// Registers this group with the shared ActionManager. RemoveIdFromActionManager undoes
			// this through UnregisterToolBarGroupAction.
			ActionManager.Instance.RegisterToolBarGroupAction(this);
		}
	}
}
