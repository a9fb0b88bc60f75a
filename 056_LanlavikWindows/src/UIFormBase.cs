using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Help;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Win32;
using Microsoft.Windows.Controls.Ribbon;
using Xceed.Wpf.Toolkit;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Windows
{
	/// <summary>
	///    Base class for forms managed by the <see cref="UIManager" />.
	///    Provides required services (Show, ShowDialog, etc...) and perform generic processing (background, font and size
	///    settings...).
	/// </summary>
	/// <remarks>
	///    <para>Forms managed by the <see cref="UIManager" /> must be compiled inside an assembly containing the *.form
	///    suffix in its name.</para>
	/// </remarks>
	public class UIFormBase : UserControl, INativeAware, IDisposable, IUIModuleSource, IWizardControlHost, IUIForm
	{
		public static readonly DependencyProperty TitleProperty;

		public static readonly DependencyProperty LoadingTimeProperty;

		public static readonly DependencyProperty IsScrollableProperty
			= DependencyProperty.Register("IsScrollable", typeof(bool), typeof(UIFormBase),
				new UIPropertyMetadata(true));

		public static readonly DependencyProperty PresenterProperty;

		public static readonly DependencyProperty DefaultDialogHostButtonProperty;

		public static readonly DependencyProperty AllowedDisplayDataModesProperty
			= DependencyProperty.Register("AllowedDisplayDataModes", typeof(DisplayDataModeCollection), typeof(UIFormBase),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty CurrentDisplayDataModeProperty
			= DependencyProperty.Register("CurrentDisplayDataMode", typeof(DisplayDataMode), typeof(UIFormBase),
				new UIPropertyMetadata(DisplayDataModesAvailablesBase.Text, OnCurrentDisplayDataModeChanged,
					CoerceCurrentDisplayDataMode));

		public static readonly DependencyProperty FormatStateSaveModeProperty;

		public static readonly DependencyProperty ContextMenuSourceProperty
			= DependencyProperty.Register("ContextMenuSource", typeof(Lanlavik.Windows.Input.Action), typeof(UIFormBase),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty ContextToolBarSourceProperty
			= DependencyProperty.Register("ContextToolBarSource", typeof(ObservableCollection<ToolBarControlActionBase>),
				typeof(UIFormBase), new UIPropertyMetadata(null));

		public static readonly DependencyProperty ContextualTabGroupSourceProperty
			= DependencyProperty.Register("ContextualTabGroupSource", typeof(ToolBarContextualTabGroupAction),
				typeof(UIFormBase), new UIPropertyMetadata(null, ContextualTabGroupSourcePropertyChanged));

		public static readonly DependencyProperty EffectiveContextualTabGroupProperty
			= DependencyProperty.Register("EffectiveContextualTabGroup", typeof(ToolBarContextualTabGroupAction),
				typeof(UIFormBase), new UIPropertyMetadata(null));

		public static readonly DependencyProperty IsContextualRibbonDisplayedInDialogProperty
			= DependencyProperty.Register("IsContextualRibbonDisplayedInDialog", typeof(bool), typeof(UIFormBase),
				new UIPropertyMetadata(false));

		/// <summary>
		///    Identifies the <see cref="HideCloseButton" /> DependencyProperty.
		/// </summary>
		public static readonly DependencyProperty HideCloseButtonProperty
			= DependencyProperty.Register("HideCloseButton", typeof(bool), typeof(UIFormBase),
				new UIPropertyMetadata(true));

		public static readonly DependencyProperty DefaultResultProperty
			= DependencyProperty.Register("DefaultResult", typeof(DialogHostFlags), typeof(UIFormBase),
				new UIPropertyMetadata(DialogHostFlags.None));

		/// <summary>
		///    Identifies the <see cref="AssociatedModulePropertyPath" /> DependencyProperty.
		/// </summary>
		public static readonly DependencyProperty AssociatedModulePropertyPathProperty
			= DependencyProperty.Register("AssociatedModulePropertyPath", typeof(string), typeof(UIFormBase),
				new UIPropertyMetadata(null));

		// ReSharper disable InconsistentNaming
		public static double NormalWidth = 760;

		public static double NormalHeight = 400;

		private readonly List<IViewKeyGesture> _viewKeyGestureList = new List<IViewKeyGesture>();

		private IUIModule _internalModule;

		private readonly UIFormatStateManager _formatStateManager;

		private DialogResult _dialogResult = DialogResult.None;

		private DialogResult _internalDesiredResult = DialogResult.None;

		// ReSharper restore InconsistentNaming
		private DialogButtonDescriptionCollection _specificButtonDescriptions;

		private ObservableCollection<ToolBarActionBase> _toolBarActions;

		private ObservableCollection<ToolBarContextualTabGroupAction> _contextualTabGroups;

		private ObservableCollection<Action> _contextualActions;

		private static int _globalInstanceId;

		private readonly int _instanceId = 0;

		/// <summary>
		///    Title used by the <see cref="UIManager" /> to display the form.
		/// </summary>
		/// <remarks>Default is the assembly title</remarks>
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public string LoadingTime
		{
			get { return (string)GetValue(LoadingTimeProperty); }
			set { SetValue(LoadingTimeProperty, value); }
		}

		/// <summary>
		///    Get or sets a value indicating whether this form is scrollable.
		/// </summary>
		public bool IsScrollable
		{
			get { return (bool)GetValue(IsScrollableProperty); }
			set { SetValue(IsScrollableProperty, value); }
		}

		/// <summary>
		/// Chemin de la propriété du formulaire qui expose son module typé (ex. "Module"), renseigné dans le XAML.
		/// </summary>
		public string AssociatedModulePropertyPath
		{
			get { return (string)GetValue(AssociatedModulePropertyPathProperty); }
			set { SetValue(AssociatedModulePropertyPathProperty, value); }
		}

		private ObservableCollection<ToolBarGroupAction> _toolBarGroups;

		/// <summary>
		///    Groupes de ruban déclarés par le formulaire (en XAML, élément de propriété ToolBarGroups) : ils sont ajoutés
		///    au premier onglet du <see cref="ContextualTabGroupSource" />, créé avec cet onglet si le formulaire n'en a pas.
		/// </summary>
		public ObservableCollection<ToolBarGroupAction> ToolBarGroups
		{
			get
			{
				if (_toolBarGroups == null)
				{
					_toolBarGroups = new ObservableCollection<ToolBarGroupAction>();
					_toolBarGroups.CollectionChanged += ToolBarGroups_CollectionChanged;
				}
				return _toolBarGroups;
			}
		}

		private void ToolBarGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems == null)
			{
				return;
			}

			if (ContextualTabGroupSource == null)
			{
				var groupeOnglets = new ToolBarContextualTabGroupAction();
				groupeOnglets.Tabs.Add(new ToolBarTabAction());
				ContextualTabGroupSource = groupeOnglets;
			}
			else if (ContextualTabGroupSource.Tabs.Count == 0)
			{
				ContextualTabGroupSource.Tabs.Add(new ToolBarTabAction());
			}

			foreach (ToolBarGroupAction groupe in e.NewItems)
			{
				ContextualTabGroupSource.Tabs[0].Groups.Add(groupe);
			}
		}

		/// <summary>
		///    Get or sets a value controlling whether the user can resize this form.
		/// </summary>
		public ResizeMode ResizeMode
		{
			get { return (ResizeMode)GetValue(Window.ResizeModeProperty); }
			set { SetValue(Window.ResizeModeProperty, value); }
		}

		/// <summary>
		///    Gets or sets the presenter used to display the form on the screen.
		///    <para>
		///       This property is <b>null</b> by default. Settings this to null leads the <see cref="UIManager" /> to default
		///       behaviour.
		///    </para>
		/// </summary>
		public UIPresenterBase Presenter
		{
			get { return (UIPresenterBase)GetValue(PresenterProperty); }
			set { SetValue(PresenterProperty, value); }
		}

		public DialogHostButton DefaultDialogHostButton
		{
			get { return (DialogHostButton)GetValue(DefaultDialogHostButtonProperty); }
			set { SetValue(DefaultDialogHostButtonProperty, value); }
		}

		public DisplayDataModeCollection AllowedDisplayDataModes
		{
			get { return (DisplayDataModeCollection)GetValue(AllowedDisplayDataModesProperty); }
			set { SetValue(AllowedDisplayDataModesProperty, value); }
		}

		public DisplayDataMode CurrentDisplayDataMode
		{
			get { return (DisplayDataMode)GetValue(CurrentDisplayDataModeProperty); }
			set { SetValue(CurrentDisplayDataModeProperty, value); }
		}

		/// <summary>
		/// Coerce callback for every CurrentDisplayDataMode assignment. Returning UnsetValue
		/// rejects the new mode and keeps the current one. A switch is refused when the focused
		/// editor's value cannot be pushed to its source, when a DisplayDataModeChanging handler
		/// cancels, or when the module stops being recordable during those handlers while it holds
		/// violations.
		/// </summary>
		private static object CoerceCurrentDisplayDataMode(DependencyObject o, object value)
		{
			var form = o as UIFormBase;

			// The old value is the local value, so it is UnsetValue when only the default mode
			// applies.
			var args =
				new ValueChangingCancelEventArgs(o.ReadLocalValue(CurrentDisplayDataModeProperty), value);

			if (form != null)
			{
				// Pending edits are committed before any handler runs, so handlers see saved data;
				// a failed commit blocks the switch.
				if (!BindingHelper.UpdateSourceFromFocusedElement())
				{
					return DependencyProperty.UnsetValue;
				}

				var viewBaseInternal = form.InternalModule as IViewBaseInternal;
				// Captured before the changing handlers run, because only a change from recordable
				// to not recordable is checked afterwards.
				var wasRecordable = viewBaseInternal != null && viewBaseInternal.IsRecordable;
				if (!form.OnDisplayDataModeChanging(args))
				{
					return DependencyProperty.UnsetValue;
				}
				if (wasRecordable && !viewBaseInternal.IsRecordable
					&& (viewBaseInternal.HasPropertiesViolation() || viewBaseInternal.HasViolation()))
				{
					return DependencyProperty.UnsetValue;
				}
			}

			return value;
		}

		/// <summary>
		/// Runs only for values that coercion accepted.
		/// </summary>
		private static void OnCurrentDisplayDataModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var form = d as UIFormBase;
			var args = new ValueChangedEventArgs(e.OldValue, e.NewValue);
			if (form != null)
			{
				form.OnDisplayDataModeChanged(args);
			}
		}

		/// <summary>
		///    Gets or sets the way the view format state is managed internally by Lanlavik Framework.
		///    Default is <see cref="Lanlavik.Windows.FormatStateSaveMode.Default" />.
		/// </summary>
		/// <remarks>
		///    This property is dependencyproperty whose value can be specified through data binding itself or through animation,
		///    style or template modifications.
		/// </remarks>
		public FormatStateSaveMode FormatStateSaveMode
		{
			get { return (FormatStateSaveMode)GetValue(FormatStateSaveModeProperty); }
			set { SetValue(FormatStateSaveModeProperty, value); }
		}

		/// <summary>
		///    Gets or sets the context menu associated with this form.
		/// </summary>
		/// <remarks>
		///    <para>
		///       This property is dependencyproperty whose value can be specified through data binding itself or through
		///       animation, style or template modifications.
		///    </para>
		///    <para>
		///       You can use the <see cref="Lanlavik.Windows.Input.Action.ActionSettingsHelper" /> to apply <see cref="Action" />
		///       settings from a style: you can assign an <see cref="Lanlavik.Windows.Input.Action.ActionSettingsHelper" /> in the
		///       setter action and use <see cref="Action" /> properties as usual.
		///    </para>
		/// </remarks>
		public Lanlavik.Windows.Input.Action ContextMenuSource
		{
			get { return (Action)GetValue(ContextMenuSourceProperty); }
			set { SetValue(ContextMenuSourceProperty, value); }
		}

		public ObservableCollection<ToolBarControlActionBase> ContextToolBarSource
		{
			get { return (ObservableCollection<ToolBarControlActionBase>)GetValue(ContextToolBarSourceProperty); }
			set { SetValue(ContextToolBarSourceProperty, value); }
		}

		public ToolBarContextualTabGroupAction ContextualTabGroupSource
		{
			get { return (ToolBarContextualTabGroupAction)GetValue(ContextualTabGroupSourceProperty); }
			set { SetValue(ContextualTabGroupSourceProperty, value); }
		}

		/// <summary>
		/// Moves the SelectionChanged subscription from the old group to the new one, so the form
		/// never listens to a group it no longer uses. Setting the property to null only
		/// unsubscribes.
		/// </summary>
		private static void ContextualTabGroupSourcePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var uiFormBase = sender as UIFormBase;

			// Gestion de la propriete ContextualTabGroupSource
			var tg = e.NewValue as ToolBarContextualTabGroupAction;
			if (tg != null)
			{
				tg.SelectionChanged += uiFormBase.ToolBarContextualTabGroupAction_SelectionChanged;
				// The form's resource context is copied only when the group still has the default
				// context, so a context set on the group itself is kept.
				if (LocalizedResourceManager.GetResourceContext(tg)
					== (string)LocalizedResourceManager.ResourceContextProperty.DefaultMetadata.DefaultValue)
				{
					LocalizedResourceManager.SetResourceContext(tg, LocalizedResourceManager.GetResourceContext(uiFormBase));
				}
			}

			var oldTg = e.OldValue as ToolBarContextualTabGroupAction;
			if (oldTg != null)
			{
				oldTg.SelectionChanged -= uiFormBase.ToolBarContextualTabGroupAction_SelectionChanged;
			}

			// Tab ids use the same format as CreateContextualTabGroupSource, so a source tab and
			// the generated tab at the same index share an id. Example: the second tab of a form
			// of type Ns.MyForm whose hash code is 42 gets "ContextualTab_1_Ns.MyForm_42".
			if (tg != null && tg.Tabs != null && tg.Tabs.Count > 0)
			{
				for (int tabIndex = 0; tabIndex < uiFormBase.ContextualTabGroupSource.Tabs.Count; tabIndex++)
				{
					string actionId = "ContextualTab_" + tabIndex.ToString(CultureInfo.InvariantCulture) + "_" +
						uiFormBase.GetType() + "_" + uiFormBase.GetHashCode().ToString(CultureInfo.InvariantCulture);
					tg.Tabs[tabIndex].ToolBarActionId = actionId;
				}
			}
		}

		/// <summary>
		///    Actions de ruban déclarées par le formulaire (en XAML, élément de propriété ToolBarActions) : un groupe
		///    d'onglets contextuels devient le <see cref="ContextualTabGroupSource" /> (un onglet déclaré seul y est ajouté),
		///    les autres actions de contrôle vont dans le <see cref="ContextToolBarSource" />.
		/// </summary>
		public ObservableCollection<ToolBarActionBase> ToolBarActions
		{
			get
			{
				if (_toolBarActions == null)
				{
					_toolBarActions = new ObservableCollection<ToolBarActionBase>();
					_toolBarActions.CollectionChanged += ToolBarActions_CollectionChanged;
				}
				return _toolBarActions;
			}
		}

		/// <summary>
		///    Actions de ruban du formulaire sous le nom que le XAML emploie (élément de propriété Actions) : c'est la
		///    collection <see cref="ToolBarActions" />.
		/// </summary>
		public ObservableCollection<ToolBarActionBase> Actions
		{
			get { return ToolBarActions; }
		}

		/// <summary>
		///    Onglets de ruban du formulaire sous le nom que le XAML emploie (élément de propriété ToolBarTabs) : c'est la
		///    collection <see cref="ToolBarActions" />.
		/// </summary>
		public ObservableCollection<ToolBarActionBase> ToolBarTabs
		{
			get { return ToolBarActions; }
		}

		/// <summary>
		///    Actions de ruban du formulaire sous le nom que le XAML emploie (élément de propriété ToolBarItems) : c'est la
		///    collection <see cref="ToolBarActions" />.
		/// </summary>
		public ObservableCollection<ToolBarActionBase> ToolBarItems
		{
			get { return ToolBarActions; }
		}

		/// <summary>
		///    Groupes d'onglets contextuels déclarés par le formulaire : le premier devient le
		///    <see cref="ContextualTabGroupSource" />.
		/// </summary>
		public ObservableCollection<ToolBarContextualTabGroupAction> ContextualTabGroups
		{
			get
			{
				if (_contextualTabGroups == null)
				{
					_contextualTabGroups = new ObservableCollection<ToolBarContextualTabGroupAction>();
					_contextualTabGroups.CollectionChanged += ToolBarActions_CollectionChanged;
				}
				return _contextualTabGroups;
			}
		}

		/// <summary>
		///    Actions contextuelles du formulaire : elles forment le menu contextuel du formulaire, que
		///    <see cref="UpdateContextMenu" /> reprend pour les éléments qui n'ont pas leur propre menu.
		/// </summary>
		public ObservableCollection<Action> ContextualActions
		{
			get
			{
				if (_contextualActions == null)
				{
					_contextualActions = new ObservableCollection<Action>();
					_contextualActions.CollectionChanged += ContextualActions_CollectionChanged;
				}
				return _contextualActions;
			}
		}

		/// <summary>
		/// Each added action goes where the form's ribbon reads it: a contextual tab group becomes
		/// ContextualTabGroupSource when the form has none yet, a control action is appended to
		/// ContextToolBarSource (created on first use).
		/// </summary>
		private void ToolBarActions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems == null)
			{
				return;
			}

			foreach (ToolBarActionBase action in e.NewItems)
			{
				var tabGroup = action as ToolBarContextualTabGroupAction;
				if (tabGroup != null)
				{
					if (ContextualTabGroupSource == null)
					{
						ContextualTabGroupSource = tabGroup;
					}
					continue;
				}

				// Un onglet déclaré seul rejoint le groupe d'onglets contextuels du formulaire, créé pour le premier.
				var tab = action as ToolBarTabAction;
				if (tab != null)
				{
					if (ContextualTabGroupSource == null)
					{
						var groupe = new ToolBarContextualTabGroupAction();
						groupe.Tabs.Add(tab);
						ContextualTabGroupSource = groupe;
					}
					else
					{
						ContextualTabGroupSource.Tabs.Add(tab);
						tab.ToolBarActionId = "ContextualTab_" + (ContextualTabGroupSource.Tabs.Count - 1).ToString(CultureInfo.InvariantCulture) + "_" +
							GetType() + "_" + GetHashCode().ToString(CultureInfo.InvariantCulture);
					}
					continue;
				}

				var controlAction = action as ToolBarControlActionBase;
				if (controlAction != null)
				{
					if (ContextToolBarSource == null)
					{
						ContextToolBarSource = new ObservableCollection<ToolBarControlActionBase>();
					}
					ContextToolBarSource.Add(controlAction);
				}
			}
		}

		/// <summary>
		/// The contextual actions are the items of the form's own context menu, created on first use.
		/// </summary>
		private void ContextualActions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (ContextMenu == null)
			{
				ContextMenu = new ContextMenu();
			}

			if (e.OldItems != null)
			{
				foreach (Action action in e.OldItems)
				{
					ContextMenu.Items.Remove(action);
				}
			}

			if (e.NewItems != null)
			{
				foreach (Action action in e.NewItems)
				{
					ContextMenu.Items.Add(action);
				}
			}
		}

		public ToolBarContextualTabGroupAction EffectiveContextualTabGroup
		{
			get { return (ToolBarContextualTabGroupAction)GetValue(EffectiveContextualTabGroupProperty); }
			set { SetValue(EffectiveContextualTabGroupProperty, value); }
		}

		public bool IsContextualRibbonDisplayedInDialog
		{
			get { return (bool)GetValue(IsContextualRibbonDisplayedInDialogProperty); }
			set { SetValue(IsContextualRibbonDisplayedInDialogProperty, value); }
		}

		/// <summary>
		///    Gets or sets whether the close button should be hidden.
		/// </summary>
		public bool HideCloseButton
		{
			get { return (bool)GetValue(HideCloseButtonProperty); }
			set { SetValue(HideCloseButtonProperty, value); }
		}

		public DialogHostFlags DefaultResult
		{
			get { return (DialogHostFlags)GetValue(DefaultResultProperty); }
			set { SetValue(DefaultResultProperty, value); }
		}

		/// <summary>
		///    Forms name are the concatenation of the namespace and the name of the class.
		/// </summary>
		public virtual string FormName
		{
			get { return GetType().Namespace + "." + GetType().Name; }
		}

		public virtual bool IsScrollableDefault { get { return true; } }

		public bool IsDialogShowing
		{
			get { return UIManager.Instance.IsDialogShowing(this); }
		}

		/// <summary>
		///    Gets or sets the result of dialog.
		/// </summary>
		public DialogResult DialogResult
		{
			get { return _dialogResult; }
			set
			{
				if (_dialogResult != value)
				{
					_dialogResult = value;
					SetDialogHostResult(value);
				}
			}
		}

		/// <summary>
		///    Gets a value indicating if native DialogHost Border should be displayed.
		/// </summary>
		public virtual bool DialogHostWithBorder
		{
			get { return true; }
		}

		/// <summary>
		///    Gets a value indicating if native DialogHost background will be transparent.
		/// </summary>
		public virtual bool TransparentHost
		{
			get { return false; }
		}

		/// <summary>
		/// The form is unregistered from the old module before registering with the new one, so it
		/// is registered with at most one module. Registration is skipped in design mode; assigning
		/// the same module does nothing.
		/// </summary>
		protected internal IUIModule InternalModule
		{
			get { return _internalModule; }
			set
			{
				if (_internalModule != value)
				{
					if (_internalModule != null && !DesignModeHelper.IsInDesignMode)
					{
						_internalModule.UnregisterUserInterface(this);
					}
					_internalModule = value;
					if (_internalModule != null && !DesignModeHelper.IsInDesignMode)
					{
						_internalModule.RegisterUserInterface(this);
					}
					if (ShowLoadingTime)
					{
						SetLoadingTime();
					}
				}
			}
		}

		IUIModule IUIForm.InternalModule
		{
			get { return InternalModule; }
			set { InternalModule = value; }
		}

		IUIModule IUIModuleSource.Module
		{
			get { return InternalModule; }
		}

		internal DialogResult InternalDesiredResult
		{
			get { return _internalDesiredResult; }
			set { _internalDesiredResult = value; }
		}

		public UIFormatStateManager FormatStateManager
		{
			get { return _formatStateManager; }
		}

		internal List<IViewKeyGesture> ViewKeyGestureList
		{
			get { return _viewKeyGestureList; }
		}

		/// <summary>
		/// Never returns null.
		/// </summary>
		public DialogButtonDescriptionCollection SpecificButtonDescriptions
		{
			get
			{
				if (_specificButtonDescriptions == null)
					_specificButtonDescriptions = new DialogButtonDescriptionCollection();
				return _specificButtonDescriptions;
			}
		}

		/// <summary>
		///    Method verifying if the form was checked for Feature Highlight
		/// </summary>
		/// <remarks>
		///    <para>
		///       Following the event <see cref="UIManager.FormShowed" /> this flag is set to true to be sure to check only one
		///       time the messages in Feature Highlight
		///       Default value: false.
		///    </para>
		/// </remarks>
		internal bool CheckedForFeatureHighlightMessages { get; set; }

		/// <summary>
		///    Sets or gets the popup control contained by this form to display the Feature Highlight Information
		/// </summary>
		internal Popup FeatureHighlight { get; set; }

		/// <summary>
		/// AddOwner reuses the UIManager and UIFormatStateManager properties, so both owners share
		/// the same property identifiers.
		/// </summary>
		static UIFormBase()
		{
			// delegations de UIManager
			Type type = typeof(UIFormBase);
			TitleProperty = UIManager.TitleProperty.AddOwner(type);
			LoadingTimeProperty = UIManager.LoadingTimeProperty.AddOwner(type);
			DefaultDialogHostButtonProperty = UIManager.DefaultDialogHostButtonProperty.AddOwner(type);
			FormatStateSaveModeProperty = UIFormatStateManager.FormatStateSaveModeProperty.AddOwner(type);
			Window.ResizeModeProperty.AddOwner(type);
			// Forms default to NoResize; OnLoaded hooks resize handling only when this is changed.
			Window.ResizeModeProperty.OverrideMetadata(type, new PropertyMetadata(ResizeMode.NoResize));
			PresenterProperty = UIManager.PresenterProperty.AddOwner(type);

			// A single static subscription serves every form, so it keeps no form instance alive.
			UIManager.Instance.CurrentFormChanged += Instance_CurrentFormChanged;

			// Tab navigation cycles inside the form by default.
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(type,
				new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));

			if (DesignModeHelper.IsInDesignMode)
			{
				BackgroundProperty.OverrideMetadata(type,
					new FrameworkPropertyMetadata(ThemeHelper.FindResource("ColorBrush18")));
			}
		}

		public UIFormBase()
		{
			_specificButtonDescriptions = new DialogButtonDescriptionCollection();

			// Taken before the rest of construction, including derived constructors, so the
			// loading time covers them.
			_loadStartTime = DateTime.Now;
			// Instance ids key the metrics, so two open forms of the same type are tracked apart.
			// Example: the first form created gets 1, the second 2.
			_globalInstanceId++;
			_instanceId = _globalInstanceId;

			MetricsHelper.Start(GetType(), "Window.UILaunchTime", _instanceId);
			MetricsHelper.Start(GetType(), "Window.UIActiveUsageDuration", _instanceId);

			// Input priority is below Loaded and Render, so launch time is recorded after the work
			// queued at those priorities.
			Dispatcher.BeginInvoke(new System.Action(() => { MetricsHelper.TrackMetric(GetType(), "Window.UILaunchTime", FormName, _instanceId); }), DispatcherPriority.Input);

			// On positionne la couleur de fond pour pouvoir handler les événements MouseUp des menus contextuels
			if (Background == null)
			{
				Background = Brushes.Transparent;
			}

			FontFamily = FontHelper.ApplicationFont;
			double fontSize;
			// The font size is overridden only when the resource parses to a positive number.
			if (double.TryParse(FrameworkResources.Instance.GetString("Parameters.FontSizeString"), out fontSize) &&
				fontSize > 0)
			{
				FontSize = fontSize;
			}

			// ContextMenuSource is given a value because the context-menu code reads its Items.
			if (ContextMenuSource == null)
			{
				ContextMenuSource = new Lanlavik.Windows.Input.Action();
			}

			if (DesignModeHelper.IsInDesignMode)
			{
				Height = NormalHeight;
				Width = NormalWidth;
			}
			else
			{
				var binding = new CommandBinding(DisplayDataMode.ChangeDisplayDataModeCommand,
					ChangeDisplayDataModeCommand_Executed, ChangeDisplayDataModeCommand_CanExecute);
				CommandBindings.Add(binding);
			}

			_formatStateManager = new UIFormatStateManager(this);
			_formatStateManager.RegisterForFormatStateApplicationNotification();

			// Runtime only. OnClosed removes these handlers except Initialized.
			if (!DesignModeHelper.IsInDesignMode)
			{
				Loaded += OnLoaded;
				UIManager.Instance.ApplicationInModelChanged += Instance_OnApplicationInModelChanged;
				Closed += OnClosed;
				Initialized += OnInitialized;
			}
		}

		/// <summary>
		///    Occurs when the form becomes active.
		/// </summary>
		public event EventHandler Activated;

		/// <summary>
		///    This method is called by the UIManger when the user Activate the form
		/// </summary>
		public void OnActivated()
		{
			// Paired with Stop in OnDeactivated; Close tracks the usage metric.
			MetricsHelper.Start(GetType(), "Window.UIActiveUsageDuration", _instanceId);
			RaiseActivated();
			UpdateVisualDisplayDataMode();
		}

		/// <summary>
		///    Raise the <see cref="Activated" /> event.
		/// </summary>
		private void RaiseActivated()
		{
			EventHandler eh = Activated;
			if (eh != null)
			{
				eh(this, new EventArgs());
			}
		}

		/// <summary>
		///    Occurs when the form loses its active state.
		/// </summary>
		public event EventHandler Deactivated;

		/// <summary>
		///    This method is called by the UIManger when the user Deactivate the form
		/// </summary>
		public void OnDeactivated()
		{
			MetricsHelper.Stop(GetType(), "Window.UIActiveUsageDuration", _instanceId);
			RaiseDeactivated();
		}

		/// <summary>
		///    Raise the <see cref="Deactivated" /> event.
		/// </summary>
		private void RaiseDeactivated()
		{
			EventHandler eh = Deactivated;
			if (eh != null)
			{
				eh(this, new EventArgs());
			}
		}

		/// <summary>
		///    Occurs when the initialization parameter has changed.
		/// </summary>
		public event EventHandler<ParamChangeEventArgs> ParamChanged;

		/// <summary>
		///    Occurs when the initialization parameter has changed, before ParamChanged event is fired.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler<ParamChangeEventArgs> PrepareParamChanged;

		/// <summary>
		///    Occurs when the form is about to be closed.
		/// </summary>
		public event CancelEventHandler Closing;

		/// <summary>
		///    Raises the <see cref="Closing" /> event.
		///    <note type="note">
		///       When a form has a validation scope we verify that the constraints are respected before closing it.
		///       When a form is called for details in a parent it's idem for the constraints of the parent.
		///    </note>
		/// </summary>
		/// <param name="e">Contains the form to close.</param>
		public virtual void OnClosing(CancelEventArgs e)
		{
			// Public Closing handlers run first; if they cancel, the module handler is not asked.
			// Without a module handler, closing is cancelled only when the focused element's value
			// cannot be pushed to its source.
			if (Closing != null)
			{
				Closing(this, e);
			}
			if (e.Cancel)
			{
				return;
			}
			if (InternalClosingForUIModule != null)
			{
				InternalClosingForUIModule(this, e);
			}
			else
			{
				e.Cancel = !BindingHelper.UpdateSourceFromFocusedElement();
			}
		}

		/// <summary>
		///    Occurs when the QueryForm event of UIManager is fired.
		/// </summary>
		internal event CancelEventHandler InternalClosingForUIModule;

		/// <summary>
		///    Occurs when the form is closed.
		/// </summary>
		public event EventHandler Closed;

		/// <summary>
		///    Occurs when the UIFormBase.Close method has been called and the form has been closed in the UIManager.
		/// </summary>
		public event EventHandler AfterClosed;

		/// <summary>
		///    Occurs when the user has finished clicking a button that was declared on a <see cref="DialogHost" />.
		/// </summary>
		[Category("Behavior")]
		public event DialogHostButtonClickEventHandler DialogButtonClick
		{
			add { AddHandler(DialogHost.DialogHostButtonClickEvent, value); }
			remove { RemoveHandler(DialogHost.DialogHostButtonClickEvent, value); }
		}

		/// <summary>
		///    Occurs when the current data display mode in the <see cref="ContextualTabGroupSource" /> changed.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler<ValueChangedEventArgs> DisplayDataModeChanged;

		/// <summary>
		///    Raise the <see cref="DisplayDataModeChanged" /> event.
		/// </summary>
		internal void OnDisplayDataModeChanged(ValueChangedEventArgs e)
		{
			if (DisplayDataModeChanged != null)
			{
				DisplayDataModeChanged(this, e);
			}
			UpdateVisualDisplayDataMode();
		}

		/// <summary>
		///    Occurs when the current data display mode in the <see cref="ContextualTabGroupSource" /> is about to be changed.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler<ValueChangingCancelEventArgs> DisplayDataModeChanging;

		/// <summary>
		///    Raise the <see cref="DisplayDataModeChanging" /> event then returns true if the controls were saved.
		/// </summary>
		internal bool OnDisplayDataModeChanging(ValueChangingCancelEventArgs e)
		{
			// With no subscriber the change is always allowed.
			if (DisplayDataModeChanging != null)
			{
				DisplayDataModeChanging(this, e);
				return !e.Cancel;
			}
			else return true;
		}

		/// <summary>
		/// Resize handling is hooked only for resizable forms that are not hosted in an
		/// ItemsSwapper.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Window window = Window.GetWindow(this);

			if (ResizeMode != ResizeMode.NoResize && !(Parent is ItemsSwapper))
			{
				var allRenderedWindow = window as AllRenderedWindow;
				if (allRenderedWindow != null)
				{
					allRenderedWindow.BindingsOnSizeDone += Window_OnBindingsOnSizeDone;
				}
			}

			// The effective contextual group is created once; when it already exists, only the
			// data contexts of its action sources are refreshed.
			bool alreadyHadContextualTabGroupSource = true;
			if (EffectiveContextualTabGroup == null)
			{
				EffectiveContextualTabGroup = CreateContextualTabGroupSource();
				alreadyHadContextualTabGroupSource = false;
			}
			UpdateContextMenuBinding();
			if (alreadyHadContextualTabGroupSource)
			{
				UpdateDataContextOnActionSources();
			}
			UpdateVisualDisplayDataMode();

			// Queued at Loaded priority so focus moves after pending load work. Skipped when focus
			// is already inside the form, or when it is shown as a dialog with a default result.
			Dispatcher.BeginInvoke(new System.Action(() =>
			{
				if (window != null && window.IsActive)
				{
					if (!IsKeyboardFocusWithin && (!IsDialogShowing || DefaultResult == DialogHostFlags.None))
					{
						MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
					}
				}
			}), DispatcherPriority.Loaded);

			if (ShowLoadingTime)
			{
				SetLoadingTime();
			}

			// On referme le ruban pour pouvoir le repositionner correctement
			if (window != null)
			{
				ExtendedRibbon ribbon = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedRibbon), window) as ExtendedRibbon;
				if (ribbon != null && ribbon.IsOpen)
				{
					ribbon.IsOpen = false;
				}
			}
		}

		/// <summary>
		/// The IsScrollableDefault value applies only when no local value was set, so a value from
		/// markup wins.
		/// </summary>
		private void OnInitialized(object sender, EventArgs e)
		{
			if (ReadLocalValue(IsScrollableProperty) == DependencyProperty.UnsetValue)
			{
				SetValue(IsScrollableProperty, IsScrollableDefault);
			}
			if (string.IsNullOrEmpty(HelpProvider.GetHelpString(this)))
			{
				// On initialise un helpstring par defaut si besoin pour prendre
				// en compte l'aide contextuelle (F1)
				HelpProvider.SetHelpString(this, GetType().Name);
			}
		}

		/// <summary>
		/// Items are removed one by one from the end. Setting ContextualTabGroupSource to null runs
		/// its change callback, which removes the SelectionChanged handler.
		/// </summary>
		private void OnClosed(object sender, EventArgs e)
		{
			_lastActiveContextualTab = null;

			if (ContextMenuSource != null && ContextMenuSource.Items != null && ContextMenuSource.Items.Count > 0)
			{
				for (int tabIndex = ContextMenuSource.Items.Count - 1; tabIndex >= 0; tabIndex--)
				{
					ContextMenuSource.Items.RemoveAt(tabIndex);
				}
			}

			if (ContextualTabGroupSource != null)
			{
				if (EffectiveContextualTabGroup != null)
				{
					FinalizeContextualTabGroup(EffectiveContextualTabGroup);
				}
				FinalizeContextualTabGroup(ContextualTabGroupSource);
				EffectiveContextualTabGroup = null;
				ContextualTabGroupSource = null;
			}

			Loaded -= OnLoaded;
			UIManager.Instance.ApplicationInModelChanged -= Instance_OnApplicationInModelChanged;
			Closed -= OnClosed;
			ViewKeyGestureList.Clear();
			// After this form closes, the form that is now current gets its action data contexts
			// refreshed.
			if (UIManager.Instance.CurrentForm != null && UIManager.Instance.CurrentForm != sender)
			{
				if (UIManager.Instance.CurrentForm.EffectiveContextualTabGroup != null)
				{
					UIManager.Instance.CurrentForm.UpdateDataContextOnActionSources();
				}
			}
		}

		/// <summary>
		/// When the application leaves model mode, only the current form rebuilds its contextual
		/// group and menu binding.
		/// </summary>
		private void Instance_OnApplicationInModelChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue == false && UIManager.Instance.CurrentForm == this)
			{
				EffectiveContextualTabGroup = CreateContextualTabGroupSource();
				UpdateContextMenuBinding();
			}
		}

		private static void Instance_CurrentFormChanged(
			object sender, ValueChangedEventArgs e)
		{
			var uiFormBase = e.NewValue as UIFormBase;
			if (uiFormBase != null)
			{
				uiFormBase.UpdateContextualParts();
			}
		}

		/// <summary>
		/// One-shot: SizeChanged is hooked only after the window reports its bindings are sized,
		/// and this handler then removes itself.
		/// </summary>
		private void Window_OnBindingsOnSizeDone(object sender, RoutedEventArgs e)
		{
			var window = Window.GetWindow(this);
			if (window != null)
			{
				window.SizeChanged += Window_OnSizeChanged;
				var allRenderedWindow = window as AllRenderedWindow;
				if (allRenderedWindow != null)
				{
					allRenderedWindow.BindingsOnSizeDone -= Window_OnBindingsOnSizeDone;
				}
			}
		}

		/// <summary>
		/// On the first resize after that, explicit Height and Width are cleared to NaN (Auto) so
		/// the form follows the window; the handler then removes itself.
		/// </summary>
		private void Window_OnSizeChanged(object sender, SizeChangedEventArgs e)
		{
			Height = Double.NaN;
			Width = Double.NaN;

			var window = Window.GetWindow(this);
			if (window != null)
			{
				window.SizeChanged -= Window_OnSizeChanged;
			}
		}

		/// <summary>
		/// Remembers the ribbon tab at the same index as the selected source tab in the first
		/// contextual group, for restoring the selection later. Ignored until the form is loaded.
		/// </summary>
		private void ToolBarContextualTabGroupAction_SelectionChanged(object sender, EventArgs e)
		{
			if (!IsLoaded)
			{
				return;
			}
			for (int i = 0; i < ContextualTabGroupSource.Tabs.Count; i++)
			{
				var ta = ContextualTabGroupSource.Tabs[i];
				if (ta.IsSelected)
				{
					var window = ExtendedVisualTreeHelper.GetParentByType<Window>(this);
					var ribbon
						= ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedRibbon), window) as ExtendedRibbon;
					if (ribbon != null
						&& ribbon.ContextualTabGroups != null && ribbon.ContextualTabGroups.Count > 0
						&& ribbon.ContextualTabGroups[0].Tabs != null
						&& ribbon.ContextualTabGroups[0].Tabs.Count > i)
					{
						_lastActiveContextualTab = ribbon.ContextualTabGroups[0].Tabs[i];
					}
					else
					{
						_lastActiveContextualTab = null;
					}
					break;
				}
			}
		}

		/// <summary>
		/// The parameter is either a mode or a group. For a group, its last mode is used if
		/// allowed, else the first allowed mode in group order; if none is allowed, nothing
		/// changes. A group parameter needs AllowedDisplayDataModes to be set.
		/// </summary>
		private void ChangeDisplayDataModeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			var newDisplayDataMode = e.Parameter as DisplayDataMode;
			if (newDisplayDataMode == null)
			{
				var group = e.Parameter as DisplayDataModeGroup;
				if (group != null)
				{
					if (group.LastMode != null && AllowedDisplayDataModes.Contains(group.LastMode))
					{
						newDisplayDataMode = group.LastMode;
					}
					else
					{
						for (int i = 0; i < group.Modes.Count; i++)
						{
							if (AllowedDisplayDataModes.Contains(group.Modes[i]))
							{
								newDisplayDataMode = group.Modes[i];
								break;
							}
						}
					}
				}
			}

			if (newDisplayDataMode != null)
			{
				CurrentDisplayDataMode = newDisplayDataMode;
				if (newDisplayDataMode.Group != null)
				{
					newDisplayDataMode.Group.LastMode = newDisplayDataMode;
					newDisplayDataMode.Group.Icon = newDisplayDataMode.Icon;
				}
			}
		}

		private void ChangeDisplayDataModeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		public override void BeginInit()
		{
			if (DesignModeHelper.IsInDesignMode)
			{
				// we add the design time resources to give a look close to the real one.
				if (!Resources.MergedDictionaries.Contains(ThemeHelper.DesignThemeDictionary))
				{
					Resources.MergedDictionaries.Add(ThemeHelper.DesignThemeDictionary);
				}
			}
			base.BeginInit();
		}

		/// <summary>
		///    Enregistre le <see cref="IViewKeyGesture" /> spécifié aupres de la vue.
		/// </summary>
		/// <param name="viewKeyGesture"></param>
		internal void RegisterViewKeyGesture(IViewKeyGesture viewKeyGesture)
		{
			ViewKeyGestureList.Add(viewKeyGesture);
		}

		private void RestoreFocus(UIFormBase initialForm)
		{
			var context
				= initialForm.GetValue(UIFocusManager.RestoreContextProperty)
				as Lanlavik.Windows.Controls.Internal.FocusManagerContextCollection;
			if (context != null)
			{
				UIFocusManager.RestoreFocus(context, initialForm);
				SetValue(UIFocusManager.RestoreContextProperty, null);
			}
		}

		/// <summary>
		///    Initialize internal parameters.
		/// </summary>
		/// <param name="param">Param to initialize.</param>
		public void SetParam(object param)
		{
			var arg = new ParamChangeEventArgs(param);

			if (PrepareParamChanged != null)
			{
				PrepareParamChanged(this, arg);
			}

			if (ParamChanged != null && IsLoaded)
			{
				ParamChanged(this, arg);
			}
			else
			{
				if (ParamChanged != null)
				{
					// On differe le post du parametre car celui-ci necessite que le Lanlavik.Windows soit
					// parfaitement chargé.
					Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() => { ParamChanged(this, arg); }), DispatcherPriority.Loaded);
				}
			}
		}

		public static bool GetFormBeingClosed(DependencyObject obj)
		{
			return (bool)obj.GetValue(FormBeingClosedProperty);
		}

		public static void SetFormBeingClosed(DependencyObject obj, bool value)
		{
			obj.SetValue(FormBeingClosedProperty, value);
		}

		/// <summary>
		///    Closes this form and raises <see cref="Closing" /> event.
		/// </summary>
		/// <returns>True if the form was correctly closed else false.</returns>
		public bool Close()
		{
			var cea = new CancelEventArgs();
			OnClosing(cea);
			if (cea.Cancel)
			{
				return false;
			}

			// FormBeingClosed inherits down the element tree, so descendants can see the close in
			// progress; the finally resets it even when a step throws.
			SetFormBeingClosed(this, true);
			try
			{
				var window = Window.GetWindow(this);
				if (window != null)
				{
					// Drops the one-shot resize handler in case the window was never resized.
					window.SizeChanged -= Window_OnSizeChanged;
				}

				UIModuleManager.SaveFormatStateCommand.Execute(this);

				if (Closed != null)
				{
					// Closed also runs OnClosed, which clears the context menu items and finalizes
					// the contextual tab groups.
					Closed(this, EventArgs.Empty);
				}

				UIManager.Close(this);

				IUIModuleInternal uiModuleInternal = InternalModule as IUIModuleInternal;
				if (uiModuleInternal != null)
				{
					uiModuleInternal.UnregisterUserInterface(this);
				}

				if (Equals(ValidationScopeManager.Instance.ActiveForm))
				{
					ValidationScopeManager.SetActiveForm(this, null);
				}

				if (AfterClosed != null)
				{
					AfterClosed(this, EventArgs.Empty);
				}

				_formatStateManager.UnregisterForFormatStateApplicationNotification();
				MetricsHelper.TrackMetric(GetType(), "Window.UIActiveUsageDuration", FormName, _instanceId);

				return true;
			}
			finally
			{
				SetFormBeingClosed(this, false);
			}
		}

		internal bool OnCustomButtonCanExecute(DialogHostFlags button)
		{
			return OnCustomButtonCanExecuteOverride(button);
		}

		protected virtual bool OnCustomButtonCanExecuteOverride(DialogHostFlags button)
		{
			return true;
		}

		/// <summary>
		///    Operates a manual refresh of the view data format.
		/// </summary>
		/// <remarks>This operation is to be used only in very specific cases.</remarks>
		/// <param name="formatLevel">The level to refresh.</param>
		public void RefreshFormat(FormatStateRefreshLevel formatLevel)
		{
			_formatStateManager.RefreshFormatState(formatLevel);
		}

		/// <summary>
		/// Only the current form drives the shared display-mode action.
		/// </summary>
		private void UpdateVisualDisplayDataMode()
		{
			if (this == UIManager.Instance.CurrentForm)
			{
				if (DisplayDataModeAction != null)
				{
					DisplayDataModeAction.Check(CurrentDisplayDataMode);
				}
			}
		}

		/// <summary>
		///    Displays the form in a modeless way.
		/// </summary>
		public void Show()
		{
			Show(null);
		}

		/// <summary>
		///    Displays the form in a modeless way and adds an initialization parameter.
		/// </summary>
		/// <param name="param">Initialization parameter.</param>
		public void Show(object param)
		{
			// Nothing is shown when the validation scope check fails.
			if (ValidationScopeManager.CheckValidationScope(this))
			{
				UpdateContextMenuBinding();
				IUIModuleInternal uiModuleInternal = InternalModule as IUIModuleInternal;
				if (uiModuleInternal != null)
				{
					uiModuleInternal.RegisterUserInterface(this);
				}

				UIManager.Show(this, param);
			}
		}

		/// <summary>
		///    Displays the form in a modeless way in the given area of the swapper and adds an
		///    initialization parameter.
		/// </summary>
		/// <param name="param">Initialization parameter.</param>
		/// <param name="selector">Area of the swapper that receives the form.</param>
		public void Show(object param, SwapperSelector selector)
		{
			DoubleSelector.SetSelector(this, selector);
			Show(param);
		}

		/// <summary>
		///    Displays the form in a modal way.
		/// </summary>
		/// <returns>The result of the dialog.</returns>
		public DialogResult ShowDialog()
		{
			return ShowDialog(null, DefaultDialogHostButton);
		}

		/// <summary>
		///    Displays the form in a modal way.
		///    <para>
		///       The <paramref name="canForceValidationActiveForm" /> parameter is used to indicate whether it is possible to
		///       activate the form.
		///    </para>
		/// <para>This parameter is true in most cases except if the application is in read-only mode for instance.</para>
		/// </summary>
		/// <param name="canForceValidationActiveForm">To indicate if we can force the validation of the active form.</param>
		/// <returns>The result of the dialog.</returns>
		/// <seealso cref="ShowDialog()" />
		public DialogResult ShowDialog(bool canForceValidationActiveForm)
		{
			return ShowDialog(canForceValidationActiveForm, null, DefaultDialogHostButton);
		}

		/// <summary>
		///    Displays the form in a modal way with an initialization parameter.
		/// </summary>
		/// <param name="param">Initialization parameter.</param>
		/// <returns>The result of the dialog.</returns>
		public DialogResult ShowDialog(object param)
		{
			return ShowDialog(param, DefaultDialogHostButton);
		}

		/// <summary>
		///    Displays the form in a modal way with an initialization parameter.
		///    <para>
		///       The <paramref name="canForceValidationActiveForm" /> parameter is used to indicate whether it is possible to
		///       activate the form.
		///    </para>
		/// <para>This parameter is true in most cases except if the application is in read-only mode for instance.</para>
		/// </summary>
		/// <param name="canForceValidationActiveForm">To indicate if we can force the validation of the active form.</param>
		/// <param name="param">Initialization parameter.</param>
		/// <returns>The result of the dialog.</returns>
		/// <seealso cref="ShowDialog(Object)" />
		public DialogResult ShowDialog(bool canForceValidationActiveForm, object param)
		{
			return ShowDialog(canForceValidationActiveForm, param, DefaultDialogHostButton);
		}

		/// <summary>
		///    Displays the form in a modal way with custom buttons.
		/// </summary>
		/// <remarks>This method enable to display a dialog with custom buttons.</remarks>
		/// <param name="buttons">Buttons to display on the <see cref="DialogHost" />.</param>
		/// <returns>The result of the dialog according to the button clicked.</returns>
		public DialogResult ShowDialog(DialogHostButton buttons)
		{
			return ShowDialog(null, buttons);
		}

		/// <summary>
		///    Displays the form in a modal way with custom buttons.
		///    <para>
		///       The <paramref name="canForceValidationActiveForm" /> parameter is used to indicate whether it is possible to
		///       activate the form.
		///    </para>
		/// <para>This parameter is true in most cases except if the application is in read-only mode for instance.</para>
		/// </summary>
		/// <remarks>This method enable to display a dialog with custom buttons.</remarks>
		/// <param name="canForceValidationActiveForm">To indicate if we can force the validation of the active form.</param>
		/// <param name="buttons">Buttons to display on the <see cref="DialogHost" />.</param>
		/// <returns>The result of the dialog according to the button clicked.</returns>
		public DialogResult ShowDialog(bool canForceValidationActiveForm, DialogHostButton buttons)
		{
			return ShowDialog(canForceValidationActiveForm, null, buttons);
		}

		/// <summary>
		///    Displays the form in a modal way with custom buttons and an initialization parameter.
		/// </summary>
		/// <remarks>This method enable to display a dialog with custom buttons.</remarks>
		/// <param name="param">Initialization parameter.</param>
		/// <param name="buttons">Buttons to display on the <see cref="DialogHost" />.</param>
		/// <returns>The result of the dialog according to the button clicked.</returns>
		public DialogResult ShowDialog(object param, DialogHostButton buttons)
		{
			return ShowDialog(true, param, buttons);
		}

		/// <summary>
		///    Displays the form in a modal way with custom buttons and an initialization parameter.
		///    <para>
		///       The <paramref name="canForceValidationActiveForm" /> parameter is used to indicate whether it is possible to
		///       activate the form.
		///    </para>
		/// <para>This parameter is true in most cases except if the application is in read-only mode for instance.</para>
		/// </summary>
		/// <remarks>This method enable to display a dialog with custom buttons.</remarks>
		/// <param name="canForceValidationActiveForm">To indicate if we can force the validation of the active form.</param>
		/// <param name="param">Initialization parameter.</param>
		/// <param name="buttons">Buttons to display on the <see cref="DialogHost" />.</param>
		/// <returns>The result of the dialog according to the button clicked.</returns>
		public DialogResult ShowDialog(bool canForceValidationActiveForm, object param, DialogHostButton buttons)
		{
			// With canForceValidationActiveForm false, the validation scope is not checked. A
			// failed check returns None without showing anything.
			if (canForceValidationActiveForm && !ValidationScopeManager.CheckValidationScope(this))
			{
				return DialogResult.None;
			}

			// Tab navigation is switched from the Cycle default to Continue while the dialog is
			// shown and restored in the finally.
			KeyboardNavigationMode tabNavigationRef = KeyboardNavigation.GetTabNavigation(this);
			KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Continue);

			var uiModuleInternal = InternalModule as IUIModuleInternal;
			DialogResult dialogResult = DialogResult.None;
			try
			{
				if (uiModuleInternal != null)
				{
					uiModuleInternal.RegisterUserInterface(this);
				}

				dialogResult = UIManager.ShowDialog(this, param, buttons, canForceValidationActiveForm);
			}
			finally
			{
				// The nested finally makes sure the quit message is still posted when
				// unregistering or restoring navigation throws.
				try
				{
					if (uiModuleInternal != null)
					{
						uiModuleInternal.UnregisterUserInterface(this);
					}
					KeyboardNavigation.SetTabNavigation(this, tabNavigationRef);
				}
				finally
				{
					// Grab Mouse and Key native message if any
					if (ApplicationBase.NativeTerminateStarted)
					{
						NativeMethods.PostQuitMessage(0);
					}
				}
			}

			return dialogResult;
		}

		/// <summary>
		/// Computed at most once per instance. Queued at Input priority so it measures time since
		/// construction up to after pending load and render work. Example: 2.25 seconds gives
		/// "2.250 sec".
		/// </summary>
		private void SetLoadingTime()
		{
			if (!_isLoadingTimeComputed)
			{
				Dispatcher.CurrentDispatcher.BeginInvoke(new Action<DateTime>((DateTime startTime) =>
				{
					LoadingTime =
						string.Format(CultureInfo.InvariantCulture, "{0} sec",
							DateTime.Now.Subtract(startTime).TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture));
				}), DispatcherPriority.Input, _loadStartTime);
				_isLoadingTimeComputed = true;
			}
		}

		public Visibility LoadingTimeVisibility
		{
			get { return (bool)GetValue(UIManager.IsComputeFormLoadingTimeProperty) ? Visibility.Visible : Visibility.Collapsed; }
		}

		public bool ShowLoadingTime
		{
			get { return (bool)GetValue(UIManager.IsComputeFormLoadingTimeProperty); }
			set { SetValue(UIManager.IsComputeFormLoadingTimeProperty, value); }
		}

		/// <summary>
		///    Method that fills the ContextualTabGroupSource property if tabs have been defined.
		///    <note type="note">
		///       Because we want to respect content validity, we don't use data binding to manage changes on data model
		///       of ContextualTabGroupSource.
		///    </note>
		/// </summary>
		public ToolBarContextualTabGroupAction CreateContextualTabGroupSource()
		{
			// Returns null when there is no source, it reports no tabs, or its tab list is empty.
			if (!(ContextualTabGroupSource != null && ContextualTabGroupSource.HasTabs)
				|| (ContextualTabGroupSource.Tabs.Count) == 0)
			{
				return null;
			}

			var toolBarContextualTabGroupAction = new ToolBarContextualTabGroupAction();
			toolBarContextualTabGroupAction.ToolBarActionId = string.Format(
				CultureInfo.InvariantCulture, "ContextualTabForSource_{0}_{1}", Name, GetHashCode());
			var binding = new Binding("Header") { Source = ContextualTabGroupSource };
			// Liaison du header.
			BindingOperations.SetBinding(
				toolBarContextualTabGroupAction,
				ActionBase.HeaderProperty,
				binding);

			// On vérifie UseFormInDataContext.
			toolBarContextualTabGroupAction.UseFormInDataContext =
				ContextualTabGroupSource.UseFormInDataContext;

			// Placeholder tabs get the same ids as the source tabs set in the
			// ContextualTabGroupSource change callback.
			for (int tabIndex = 0; tabIndex < ContextualTabGroupSource.Tabs.Count; tabIndex++)
			{
				var toolBarTabActionSource = new ToolBarTabActionSource();
				string actionId = "ContextualTab_" + tabIndex.ToString(CultureInfo.InvariantCulture) + "_" +
					GetType() + "_" + GetHashCode().ToString(CultureInfo.InvariantCulture);
				toolBarTabActionSource.ToolBarActionId = actionId;
				toolBarContextualTabGroupAction.Tabs.Add(toolBarTabActionSource);
			}

			FillDataContext(toolBarContextualTabGroupAction);

			return toolBarContextualTabGroupAction;
		}

		private void UpdateContextualParts()
		{
			if (this == UIManager.Instance.CurrentForm && !IsDialogShowing)
			{
				SetDelayedSelectionOnFirstContextualTab();
			}

			if (Parent is ItemsSwapper)
			{
				UpdateContextMenu(this);
				if (EffectiveContextualTabGroup != null)
				{
					UpdateDataContextOnActionSources();
				}
			}
		}

		/// <summary>
		/// Selection order: the first visible source tab marked selected, then the last ribbon tab
		/// the user activated if still visible, then the first visible tab. Source tabs are read at
		/// the same index as the tabs of the ribbon's first contextual group.
		/// </summary>
		internal void SetSelectionOnFirstContextualTab(ExtendedRibbon ribbon)
		{
			if (ribbon != null &&
				ribbon.ContextualTabGroups != null && ribbon.ContextualTabGroups.Count > 0 &&
				ribbon.ContextualTabGroups[0] != null && ribbon.ContextualTabGroups[0].Tabs.Count > 0)
			{
				int firstVisibleActionIndex = -1;
				int firstSelectedActionIndex = -1;
				for (int tabIndex = 0;
					tabIndex < ribbon.ContextualTabGroups[0].Tabs.Count;
					tabIndex++)
				{
					if (ContextualTabGroupSource.Tabs[tabIndex].Visibility == Visibility.Visible)
					{
						if (firstVisibleActionIndex == -1)
						{
							firstVisibleActionIndex = tabIndex;
						}

						if (ContextualTabGroupSource.Tabs[tabIndex].IsSelected)
						{
							firstSelectedActionIndex = tabIndex;
							break;
						}
					}
				}

				if (firstSelectedActionIndex >= 0)
				{
					ribbon.ContextualTabGroups[0].Tabs[firstSelectedActionIndex].IsSelected = true;
				}
				else if (_lastActiveContextualTab != null
					&& _lastActiveContextualTab.Visibility == Visibility.Visible)
				{
					_lastActiveContextualTab.IsSelected = true;
				}
				else if (firstVisibleActionIndex >= 0)
				{
					ribbon.ContextualTabGroups[0].Tabs[firstVisibleActionIndex].IsSelected = true;
				}
			}
		}

		internal void SetSelectionOnFirstContextualTab()
		{
			if (!IsDialogShowing && Equals(UIManager.Instance.CurrentForm) && ContextualTabGroupSource != null)
			{
				var window = ExtendedVisualTreeHelper.GetParentByType<Window>(this);
				var ribbon
					= ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedRibbon), window) as ExtendedRibbon;
				SetSelectionOnFirstContextualTab(ribbon);
			}
		}

		/// <summary>
		/// Coalesces requests: while an operation is pending, further calls do nothing. Background
		/// priority runs it after input and rendering work.
		/// </summary>
		public void SetDelayedSelectionOnFirstContextualTab()
		{
			if (!IsDialogShowing && _updateContextualTabDispatcherOperation == null)
			{
				_updateContextualTabDispatcherOperation
					= Dispatcher.BeginInvoke((System.Action)(() =>
					{
						_updateContextualTabDispatcherOperation = null;
						SetSelectionOnFirstContextualTab();
					}), DispatcherPriority.Background);
			}
		}

		/// <summary>
		/// Clears the DataContext binding and the action id before finalizing; null is ignored.
		/// </summary>
		private static void FinalizeContextualTabGroup(ToolBarContextualTabGroupAction contextualTabGroupSource)
		{
			if (contextualTabGroupSource != null)
			{
				BindingOperations.ClearBinding(contextualTabGroupSource,
					FrameworkElement.DataContextProperty);
				contextualTabGroupSource.RemoveIdFromActionManager();
				contextualTabGroupSource.DoFinalize();
			}
		}

		public ToolBarDisplayDataModeAction DisplayDataModeAction { get; set; }

		/// <summary>
		/// With UseFormInDataContext the group's DataContext is the form itself; otherwise it is
		/// bound to the form's DataContext and follows its changes. Source wrappers are unwrapped
		/// to their Child.
		/// </summary>
		private void FillDataContext(ToolBarContextualTabGroupAction toolBarContextualTabGroupAction)
		{
			if (toolBarContextualTabGroupAction.UseFormInDataContext)
			{
				toolBarContextualTabGroupAction
					.SetValue(FrameworkElement.DataContextProperty, this);
			}
			else
			{
				var binding
					= new Binding(FrameworkElement.DataContextProperty.Name) { Source = this };
				BindingOperations.SetBinding(toolBarContextualTabGroupAction,
					FrameworkElement.DataContextProperty, binding);
			}
			foreach (ToolBarTabAction tabAction in toolBarContextualTabGroupAction.Tabs)
			{
				ToolBarTabAction tabActionChild = tabAction;
				var tabActionSource = tabAction as ToolBarTabActionSource;
				if (tabActionSource != null)
				{
					tabActionChild = tabActionSource.Child;
				}
				foreach (ToolBarGroupAction groupAction in tabActionChild.Groups)
				{
					ToolBarGroupAction groupActionChild = groupAction;
					var groupActionSource = groupAction as ToolBarGroupActionSource;
					if (groupActionSource != null)
					{
						groupActionChild = groupActionSource.Child;
					}
					var displayDataModeAction = groupActionChild as ToolBarDisplayDataModeAction;
					if (displayDataModeAction != null)
					{
						DisplayDataModeAction = displayDataModeAction;
						DisplayDataModeAction.CurrentForm = this;
						// Stops at the first display-mode action found; if none is found, the
						// previous DisplayDataModeAction is kept.
						return;
					}
				}
			}
		}

		/// <summary>
		/// Context menus are mirrored only while the task bar is enabled and visible; otherwise
		/// ContextMenuSource is emptied. The walk starts at the element and stops at the first
		/// ancestor that has a ContextMenu.
		/// </summary>
		public void UpdateContextMenu(FrameworkElement element)
		{
			if (UIManager.Instance.IsTaskBarEnabled && UIManager.Instance.TaskBarVisibility == Visibility.Visible)
			{
				for (FrameworkElement fe = element; fe != null; fe = VisualTreeHelper.GetParent(fe) as FrameworkElement)
				{
					TextBoxBase tb = fe as TextBoxBase;
					if (tb != null)
					{
						MenuHelper.EnrichContextMenu(tb);
					}
					if (fe.ContextMenu != null)
					{
						// Rebuilding is skipped when it is the same menu with the same item count,
						// unless ContextMenuSource was emptied while that menu still has items.
						if (!(Equals(_lastUpdateContextMenuBase, fe.ContextMenu)
							  && _lastUpdateContextMenuBase.Items.Count == fe.ContextMenu.Items.Count)
							|| (ContextMenuSource.Items.Count == 0 && _lastUpdateContextMenuBase.Items.Count > 0))
						{
							_lastUpdateContextMenuBase = fe.ContextMenu;
							bool isContextMenuSourceModified = true;

							if (ContextMenuSource != null && ContextMenuSource.Items != null
								&& ContextMenuSource.Items.Count > 0)
							{
								// The menu counts as unchanged only when both lists have the same
								// count and every item matches on Header, Command and
								// CommandParameter.
								if (ContextMenuSource.Items.Count == _lastUpdateContextMenuBase.Items.Count)
								{
									for (int i = 0; i < ContextMenuSource.Items.Count; i++)
									{
										Lanlavik.Windows.Input.Primitives.MenuActionBase mab = ContextMenuSource.Items[i];
										var mab2 = _lastUpdateContextMenuBase.Items[i] as Lanlavik.Windows.Input.Primitives.MenuActionBase;
										if (mab2 == null || !Equals(mab.Header, mab2.Header) ||
											!Equals(mab.Command, mab2.Command) ||
											!Equals(mab.CommandParameter, mab2.CommandParameter))
										{
											break;
										}
										if (i == ContextMenuSource.Items.Count - 1)
										{
											isContextMenuSourceModified = false;
										}
									}
								}

								if (isContextMenuSourceModified)
								{
									ContextMenuSource.Items.Clear();
								}
							}

							// The data context is copied before the early return so an unchanged
							// menu still follows the element's data context.
							fe.ContextMenu.DataContext = fe.DataContext;
							if (!isContextMenuSourceModified)
							{
								return;
							}

							// Only Action items are copied; other menu items are left out of
							// ContextMenuSource.
							foreach (object item in fe.ContextMenu.Items)
							{
								var actionElement = item as Lanlavik.Windows.Input.Action;
								if (actionElement != null)
								{
									ContextMenuSource.Items.Add(actionElement);
									actionElement.ParentControl = fe.ContextMenu;
								}
							}

							MenuHelper.AdjustSeparatorVisibility(fe.ContextMenu.Items, false);
						}
						break;
					}
				}
			}
			else
			{
				if (ContextMenuSource != null && ContextMenuSource.Items != null
					&& ContextMenuSource.Items.Count > 0)
				{
					for (int tabIndex = ContextMenuSource.Items.Count - 1; tabIndex >= 0; tabIndex--)
					{
						ContextMenuSource.Items.RemoveAt(tabIndex);
					}
				}
			}
			UpdateContextMenuBinding();
		}

		/// <summary>
		/// Only the current form publishes its menu to UIManager; the secondary form of a
		/// floating-panel swapper publishes null instead.
		/// </summary>
		public virtual void UpdateContextMenuBinding()
		{
			var itemsSwapper = Parent as ItemsSwapper;
			if (ContextMenuSource != UIManager.Instance.ContextMenuSource
				&& UIManager.Instance.CurrentForm == this)
			{
				if (itemsSwapper != null
					&& itemsSwapper.Mode == SwapperMode.FloatingPanel
					&& DoubleSelector.GetSelector(this) == SwapperSelector.Secondary)
				{
					UIManager.Instance.ContextMenuSource = null;
				}
				else
				{
					UIManager.Instance.ContextMenuSource = ContextMenuSource;
				}
			}

			if (EffectiveContextualTabGroup != null)
			{
				FillDataContext(EffectiveContextualTabGroup);
			}
		}

		/// <summary>
		/// Needs EffectiveContextualTabGroup to be set; callers check it. Display-mode actions
		/// always get the form as data context, other children get the chosen data context.
		/// </summary>
		private void UpdateDataContextOnActionSources()
		{
			object dataContext = DataContext;
			if (EffectiveContextualTabGroup.UseFormInDataContext)
			{
				dataContext = this;
			}

			foreach (ToolBarTabAction tabAction1 in EffectiveContextualTabGroup.Tabs)
			{
				var tabAction = tabAction1 as ToolBarTabActionSource;
				if (tabAction != null)
				{
					if (tabAction.Child != null)
					{
						foreach (ToolBarGroupAction groupAction in tabAction.Child.Groups)
						{
							var groupActionSource = groupAction as ToolBarGroupActionSource;
							if (groupActionSource != null)
							{
								if (groupActionSource.Child != null)
								{
									groupActionSource.Child.SetValue(FrameworkElement.DataContextProperty, dataContext);
								}
							}
							else
							{
								var displayDataModeAction = groupAction as ToolBarDisplayDataModeAction;
								if (displayDataModeAction != null)
								{
									displayDataModeAction.SetValue(FrameworkElement.DataContextProperty, this);
								}
								else if (groupAction != null)
								{
									foreach (ToolBarControlActionBase controlAction in groupAction.Controls)
									{
										var controlActionSource = controlAction as ToolBarControlActionSource;
										if (controlActionSource != null)
										{
											if (controlActionSource.Child != null)
											{
												controlActionSource.Child.SetValue(FrameworkElement.DataContextProperty,
													dataContext);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks up the visual tree to the nearest DialogHost. Yes and OK map to true, No and
		/// Cancel to false, Custom1 to Custom5 to the WindowDialogResult of the matching button
		/// description, and anything else, or a custom result without a description, to null.
		/// </summary>
		private void SetDialogHostResult(DialogResult dialogResult)
		{
			// Forcer le DialogResult du DialogHost si ce formulaire est hosté dans une fenêtre
			FrameworkElement current = this;
			DialogHost dialogHost;
			while ((dialogHost = current as DialogHost) == null && current != null)
			{
				current = VisualTreeHelper.GetParent(current) as FrameworkElement;
			}

			bool? setResult = null;
			switch (dialogResult)
			{
				case DialogResult.Yes:
				case DialogResult.OK:
					setResult = true;
					break;
				case DialogResult.No:
				case DialogResult.Cancel:
					setResult = false;
					break;
				case DialogResult.Custom1:
				case DialogResult.Custom2:
				case DialogResult.Custom3:
				case DialogResult.Custom4:
				case DialogResult.Custom5:
					bool found = false;
					foreach (DialogButtonDescription buttonDescription in SpecificButtonDescriptions)
					{
						if ((buttonDescription.Button == DialogHostFlags.Custom1 && dialogResult == DialogResult.Custom1) ||
							(buttonDescription.Button == DialogHostFlags.Custom2 && dialogResult == DialogResult.Custom2) ||
							(buttonDescription.Button == DialogHostFlags.Custom3 && dialogResult == DialogResult.Custom3) ||
							(buttonDescription.Button == DialogHostFlags.Custom4 && dialogResult == DialogResult.Custom4) ||
							(buttonDescription.Button == DialogHostFlags.Custom5 && dialogResult == DialogResult.Custom5))
						{
							setResult = buttonDescription.WindowDialogResult;
							found = true;
							break;
						}
					}
					if (!found)
					{
						setResult = null;
					}
					break;
				default:
					setResult = null;
					break;
			}

			// Nothing is written without a host, or when the host already has the same result.
			if (dialogHost != null && dialogHost.DialogResult != setResult)
			{
				dialogHost.DialogResult = setResult;
			}
		}

		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseDown(e);

			this.SetDelayedSelectionOnFirstContextualTab();
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			if (e.Key == Key.Tab)
			{
				this.SetDelayedSelectionOnFirstContextualTab();
			}
		}

		/// <summary>
		/// When focus enters the form from outside, the validation scope is checked; marking the
		/// event handled cancels the focus move when forcing is allowed and validation fails.
		/// </summary>
		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnPreviewGotKeyboardFocus(e);

			// On force la validation du form courant
			if (!e.Handled && !IsKeyboardFocusWithin)
			{
				bool canForceValidationActiveForm = (bool)GetValue(ValidationScopeManager.CanForceValidationActiveFormProperty);
				e.Handled = canForceValidationActiveForm && !ValidationScopeManager.CheckValidationScope(this);
			}

			IInputElement newFocus = e.NewFocus;
			// Any pending context-menu update is aborted so only the latest focus change rebuilds
			// the menu.
			if (_updateContextMenuDispatcherOperation != null)
			{
				_updateContextMenuDispatcherOperation.Abort();
			}
			_updateContextMenuDispatcherOperation
				= Dispatcher.BeginInvoke(new System.Action(
					delegate
					{
						_updateContextMenuDispatcherOperation = null;
						if (Parent is ItemsSwapper)
						{
							UpdateContextMenu(e.OriginalSource as FrameworkElement);
						}
					}));
		}

		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);

			// On positionne le champ activeform
			if ((bool)e.NewValue)
			{
				// The form becomes the active validation form when focus enters it; Close resets
				// this.
				ValidationScopeManager.SetActiveForm(this, this);
			}
		}

		#region INativeAware Membres

		private INativeWorldConnector _nativeWorldConnector;

		/// <summary>
		///    Is true if a nativeWorldConnector is available.
		/// </summary>
		public bool IsConnected
		{
			get { return _nativeWorldConnector != null; }
		}

		/// <summary>
		/// Moves the CallFromNativeWorld subscription from the old connector to the new one; the
		/// same connector is ignored and null disconnects.
		/// </summary>
		public void SetNativeWorldConnector(INativeWorldConnector value)
		{
			if (value != _nativeWorldConnector)
			{
				if (IsConnected)
				{
					_nativeWorldConnector.CallFromNativeWorld -= CallFromNativeWorld;
				}
				if (value != null)
				{
					value.CallFromNativeWorld += CallFromNativeWorld;
				}
				_nativeWorldConnector = value;
			}
		}

		/// <summary>
		/// "Show" and "ShowDialog" are matched ordinally and handled here; any other command goes
		/// to the business overload, whose Result is copied back. A ShowDialog result is reported
		/// to the native side as "1" or "0".
		/// </summary>
		protected virtual void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			if (string.Equals(e.Command, "Show", StringComparison.Ordinal))
			{
				if (e.Arguments == null)
				{
					Show();
				}
				else
				{
					Show(e.Arguments);
				}
			}
			else if (string.Equals(e.Command, "ShowDialog", StringComparison.Ordinal))
			{
				DialogResult dialogResult;
				if (e.Arguments == null)
				{
					dialogResult = ShowDialog();
				}
				else
				{
					dialogResult = ShowDialog(e.Arguments);
				}
				bool isOk = dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK;
				if (isOk)
				{
					e.Result = "1";
				}
				else
				{
					e.Result = "0";
				}
			}
			else
			{
				var args = new BusinessResultCallBackEventArgs(e);
				CallFromNativeWorld(sender, args);
				e.Result = args.Result;
			}
		}

		protected virtual void CallFromNativeWorld(object sender, BusinessResultCallBackEventArgs e)
		{
		}

		protected virtual string ExecuteToNativeWorld(string command, string arguments)
		{
			BusinessResult dummy;
			return ExecuteToNativeWorld(command, arguments, out dummy);
		}

		/// <summary>
		/// Throws when no connector is set. The result starts as an empty string before the
		/// connector fills it.
		/// </summary>
		protected virtual string ExecuteToNativeWorld(string command, string arguments, out BusinessResult businessResult)
		{
			string result = "";
			if (IsConnected)
			{
				object businessResult2;
				_nativeWorldConnector.ExecuteToNativeWorld(command, arguments, ref result, out businessResult2);
				businessResult = (BusinessResult)businessResult2;
				return result;
			}
			throw new Exception("Tentative d'appel d'une méthode native sur une fenêtre non connectée.");
		}

		#endregion

		public virtual void OnSelected()
		{
		}

		public virtual void OnUnselected()
		{
		}

		#region IDisposable Membres

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		~UIFormBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion

		private readonly DateTime _loadStartTime;

		private bool _isLoadingTimeComputed = false;

		/// <summary>
		///    This field is used to satisfy a specific handling due to some old legacy middlewares unable to cancel a MouseDown
		///    routed event.
		/// </summary>
		private DispatcherOperation _updateContextMenuDispatcherOperation;

		private DispatcherOperation _updateContextualTabDispatcherOperation;

		private ContextMenu _lastUpdateContextMenuBase = null;

		private RibbonTab _lastActiveContextualTab = null;

		/// <summary>
		///    Identifies the attached property FormBeingClosedProperty.
		/// </summary>
		public static readonly DependencyProperty FormBeingClosedProperty =
			DependencyProperty.RegisterAttached("FormBeingClosed", typeof(bool), typeof(UIFormBase),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
	}
}
