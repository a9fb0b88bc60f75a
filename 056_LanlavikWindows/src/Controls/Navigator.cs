/*
 * A templated WPF control that shows navigation and editing buttons for a module or a linked
 * ExtendedDataGrid, and answers keyboard gestures for the same actions. An action is offered only
 * when its flag is present in both Buttons, the caller's choice, and AcceptButton, which the
 * read-only state and the visual rights keep up to date. Buttons and AcceptButton both default to
 * a grid-specific preset when LinkedDataGrid is set. On Loaded the control registers with its
 * enclosing UIFormBase so that form can route key gestures to CanDoAction and Action_Execute.
 * Orientation and button size are copied into inherited attached properties so elements inside the
 * template can read them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
	#region Navigator

	/// <summary>
	/// Content placed inside a Navigator in XAML is assigned to LinkedDataGrid.
	/// </summary>
	[System.Windows.Markup.ContentProperty("LinkedDataGrid")]
	public class Navigator : Control, IComponentFunction, IViewKeyGesture
	{
		#region Variables globales

		#region Properties

		/// <summary>
		/// The default AllButtons is swapped for AllButtonsForDataGrid by Buttons_Coerce while a
		/// grid is linked and no local value has been set.
		/// </summary>
		public static readonly DependencyProperty ButtonsProperty = DependencyProperty.Register("Buttons", typeof(NavigatorButtons), typeof(Navigator), new UIPropertyMetadata(NavigatorButtons.AllButtons, null, Buttons_Coerce));

		/// <summary>
		/// Its change callback copies the value into InheritedButtonSizeKindProperty, which
		/// descendants pick up by inheritance.
		/// </summary>
		public static readonly DependencyProperty ButtonsSizeKindProperty = DependencyProperty.Register("ButtonsSizeKind", typeof(ExtendedButtonSizeKind), typeof(Navigator), new UIPropertyMetadata(ExtendedButtonSizeKind.Small, ButtonSizeKindPropertyChanged));
		/// <summary>
		/// Holds the mask of buttons the current rights or read-only state allow; CanDoAction ANDs
		/// it with Buttons, so a flag missing here disables the action whatever Buttons says.
		/// </summary>
		private static readonly DependencyProperty AcceptButtonProperty = DependencyProperty.Register("AcceptButton", typeof(NavigatorButtons), typeof(Navigator), new UIPropertyMetadata(NavigatorButtons.AllButtonsForDataGrid));

		/// <summary>
		/// Also written by OnIsDevModePropertyChanged, so a later dev-mode change overwrites a
		/// value set in XAML.
		/// </summary>
		public static readonly DependencyProperty DebugModeProperty = DependencyProperty.Register("DebugMode", typeof(bool), typeof(Navigator), new UIPropertyMetadata(false));

		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(Navigator), new UIPropertyMetadata(Orientation.Horizontal, OrientationPropertyChanged));

		public static readonly DependencyProperty SpaceAfterNavigateProperty = DependencyProperty.Register("SpaceAfterNavigate", typeof(double), typeof(Navigator), new UIPropertyMetadata((double)5));
		/// <summary>
		/// Changing the spacing re-coerces HasSpaceBetweenNavigate, which depends on it.
		/// </summary>
		public static readonly DependencyProperty SpaceBetweenNavigateProperty = DependencyProperty.Register("SpaceBetweenNavigate", typeof(double), typeof(Navigator), new UIPropertyMetadata((double)0, SpaceBetweenNavigatePropertyChanged));
		public static readonly DependencyProperty UIAfterNavigateProperty = DependencyProperty.Register("UIAfterNavigate", typeof(UIElement), typeof(Navigator), new UIPropertyMetadata(null));
		/// <summary>
		/// Its change callback re-coerces HasSpaceBetweenNavigate for the same reason as
		/// SpaceBetweenNavigate.
		/// </summary>
		public static readonly DependencyProperty UIBetweenNavigateProperty = DependencyProperty.Register("UIBetweenNavigate", typeof(UIElement), typeof(Navigator), new UIPropertyMetadata(null, UIBetweenNavigatePropertyChanged));
		/// <summary>
		/// A derived flag: the coerce callback ignores the assigned value and returns true when
		/// SpaceBetweenNavigate is non-zero or UIBetweenNavigate is set.
		/// </summary>
		public static readonly DependencyProperty HasSpaceBetweenNavigateProperty = DependencyProperty.Register("HasSpaceBetweenNavigate", typeof(bool), typeof(Navigator), new UIPropertyMetadata(false, null, HasSpaceBetweenNavigate_PropertyCoerce));
		public static readonly DependencyProperty UILastContentProperty = DependencyProperty.Register("UILastContent", typeof(UIElement), typeof(Navigator), new UIPropertyMetadata(null));

		/// <summary>
		/// Changing the grid re-coerces Buttons so the default preset follows whether a grid is
		/// linked.
		/// </summary>
		public static readonly DependencyProperty LinkedDataGridProperty = DependencyProperty.Register("LinkedDataGrid", typeof(ExtendedDataGrid), typeof(Navigator), new UIPropertyMetadata((ExtendedDataGrid)null, LinkedDataGrid_Changed));

		/// <summary>
		/// These tooltip defaults are looked up in FrameworkResources once, when the metadata is
		/// created during type initialization, and are then shared by every instance.
		/// </summary>
		public static readonly DependencyProperty FirstToolTipProperty = DependencyProperty.Register("FirstToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorFirst")));
		/// <summary>
		/// Previous and Next have no fixed default; their coerce callbacks always return a resource
		/// string, so any assigned value is replaced.
		/// </summary>
		public static readonly DependencyProperty PreviousToolTipProperty = DependencyProperty.Register("PreviousToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(null, null, PreviousToolTip_Coerce));
		public static readonly DependencyProperty NextToolTipProperty = DependencyProperty.Register("NextToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(null, null, NextToolTip_Coerce));
		public static readonly DependencyProperty LastToolTipProperty = DependencyProperty.Register("LastToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorLast")));
		public static readonly DependencyProperty AppendToolTipProperty = DependencyProperty.Register("AppendToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorAppend")));
		public static readonly DependencyProperty DeleteToolTipProperty = DependencyProperty.Register("DeleteToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorDelete")));
		public static readonly DependencyProperty RefreshToolTipProperty = DependencyProperty.Register("RefreshToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorRefresh")));
		public static readonly DependencyProperty PostToolTipProperty = DependencyProperty.Register("PostToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorPost")));
		public static readonly DependencyProperty CancelToolTipProperty = DependencyProperty.Register("CancelToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorCancel")));
		public static readonly DependencyProperty CopyToolTipProperty = DependencyProperty.Register("CopyToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorCopy")));
		public static readonly DependencyProperty PasteInExcelToolTipProperty = DependencyProperty.Register("PasteInExcelToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorPasteInExcel")));
		public static readonly DependencyProperty GroupedTypingToolTipProperty = DependencyProperty.Register("GroupedTypingToolTip", typeof(string), typeof(Navigator), new UIPropertyMetadata(FrameworkResources.Instance.GetString("Controls.NavigatorGroupedTyping")));

		/// <summary>
		/// Updated from the linked grid each time GroupedTypingCommand toggles grouped typing.
		/// </summary>
		public static readonly DependencyProperty IsGroupedTypingEnabledProperty = DependencyProperty.Register("IsGroupedTypingEnabled", typeof(bool?), typeof(Navigator), new UIPropertyMetadata(true));

		#endregion Properties

		#region Internal

		/// <summary>
		/// The Inherits option lets every descendant in the control's tree read the value set on
		/// the Navigator without its own binding.
		/// </summary>
		internal static readonly DependencyProperty InheritedOrientationProperty = DependencyProperty.RegisterAttached("InheritedOrientation", typeof(Orientation), typeof(Navigator), new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.Inherits));
		internal static readonly DependencyProperty InheritedButtonSizeKindProperty = DependencyProperty.RegisterAttached("InheritedButtonSizeKind", typeof(ExtendedButtonSizeKind), typeof(Navigator), new FrameworkPropertyMetadata(ExtendedButtonSizeKind.Small, FrameworkPropertyMetadataOptions.Inherits));

		#endregion Internal

		#region Commands

		/// <summary>
		/// Backing field for NavigatorCopyCommand, created on first access and shared by all
		/// instances.
		/// </summary>
		private static UIDelegateCommand _navigatorCopyCommand;

		#endregion Commands

		#endregion Variables globales

		#region Constructeurs

		static Navigator()
		{
			// Points the default style key at Navigator so the theme style for this type provides
			// the template.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Navigator), new FrameworkPropertyMetadata(typeof(Navigator)));

			// Adds a change callback so DataContext changes set up the read-only binding and
			// refresh the Previous and Next tooltips.
			FrameworkElement.DataContextProperty.OverrideMetadata(typeof(Navigator), new FrameworkPropertyMetadata(DataContext_PropertyChanged));
			// Gives the read-only helper a default of false plus callbacks that turn read-only
			// changes into AcceptButton updates.
			UIElementUtils.IsReadOnlyHelperProperty.OverrideMetadata(typeof(Navigator), new FrameworkPropertyMetadata(false, OnIsReadOnlyPropertyChanged, OnIsReadOnlyPropertyCoerce));

			// For this type, overrides the FunctionManager default visibility that goes with
			// RightType None to Collapsed.
			FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.OverrideMetadata(typeof(Navigator), new FrameworkPropertyMetadata(Visibility.Collapsed));
			// Lets dev-mode changes flow into DebugMode through OnIsDevModePropertyChanged.
			DevModeHelper.IsDevModeProperty.OverrideMetadata(typeof(Navigator), new FrameworkPropertyMetadata(OnIsDevModePropertyChanged));
		}

		public Navigator()
		{
			// Registration needs the visual tree to be in place, so it waits for Loaded instead of
			// running in the constructor.
			Loaded += Navigator_Loaded;
		}

		#endregion Constructeurs

		#region Fonctions

		#region Properties

		public NavigatorButtons Buttons
		{
			get { return (NavigatorButtons)GetValue(ButtonsProperty); }
			set { SetValue(ButtonsProperty, value); }
		}

		#region Coerce

		/// <summary>
		/// Remaps only the two "all" presets, and only when Buttons has no local value. Example:
		/// default value with a grid linked gives AllButtonsForDataGrid; without a grid it gives
		/// AllButtons. A locally set value, or any other preset, is returned unchanged.
		/// </summary>
		private static object Buttons_Coerce(DependencyObject obj, object value)
		{
			Navigator nav = (Navigator)obj;

			NavigatorButtons newValue = (NavigatorButtons)value;

			if ((newValue == NavigatorButtons.AllButtons || newValue == NavigatorButtons.AllButtonsForDataGrid)
				&& nav.ReadLocalValue(ButtonsProperty) == DependencyProperty.UnsetValue)
				value = nav.LinkedDataGrid == null ? NavigatorButtons.AllButtons : NavigatorButtons.AllButtonsForDataGrid;

			return value;
		}
		#endregion


		public ExtendedButtonSizeKind ButtonsSizeKind
		{
			get { return (ExtendedButtonSizeKind)GetValue(ButtonsSizeKindProperty); }
			set { SetValue(ButtonsSizeKindProperty, value); }
		}

		#region PropertyChanged

		/// <summary>
		/// Pushes the new size kind to the inherited attached property so template children re-read
		/// it.
		/// </summary>
		private static void ButtonSizeKindPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SetInheritedButtonSizeKind(d, (ExtendedButtonSizeKind)e.NewValue);
		}
		#endregion

		internal NavigatorButtons AcceptButton
		{
			get { return (NavigatorButtons)GetValue(AcceptButtonProperty); }
			set { SetValue(AcceptButtonProperty, value); }
		}

		public bool DebugMode
		{
			get { return (bool)GetValue(DebugModeProperty); }
			set { SetValue(DebugModeProperty, value); }
		}

		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		#region PropertyChanged

		/// <summary>
		/// Pushes the new orientation to the inherited attached property for template children.
		/// </summary>
		private static void OrientationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SetInheritedOrientation(d, (Orientation)e.NewValue);
		}
		#endregion

		public double SpaceAfterNavigate
		{
			get { return (double)GetValue(SpaceAfterNavigateProperty); }
			set { SetValue(SpaceAfterNavigateProperty, value); }
		}

		public double SpaceBetweenNavigate
		{
			get { return (double)GetValue(SpaceBetweenNavigateProperty); }
			set { SetValue(SpaceBetweenNavigateProperty, value); }
		}

		#region PropertyChanged

		private static void SpaceBetweenNavigatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			Navigator nav = sender as Navigator;
			// Called on a Navigator only, since the metadata is registered for this type.
			nav.CoerceValue(HasSpaceBetweenNavigateProperty);
		}
		#endregion

		public UIElement UIAfterNavigate
		{
			get { return (UIElement)GetValue(UIAfterNavigateProperty); }
			set { SetValue(UIAfterNavigateProperty, value); }
		}

		public UIElement UIBetweenNavigate
		{
			get { return (UIElement)GetValue(UIBetweenNavigateProperty); }
			set { SetValue(UIBetweenNavigateProperty, value); }
		}

		#region PropertyChanged

		private static void UIBetweenNavigatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			Navigator nav = sender as Navigator;
			nav.CoerceValue(HasSpaceBetweenNavigateProperty);
		}
		#endregion

		public bool HasSpaceBetweenNavigate
		{
			get { return (bool)GetValue(HasSpaceBetweenNavigateProperty); }
			set { SetValue(HasSpaceBetweenNavigateProperty, value); }
		}

		#region PropertyChanged

		private static object HasSpaceBetweenNavigate_PropertyCoerce(DependencyObject d, object baseValue)
		{
			Navigator nav = d as Navigator;
			// Example: spacing 0 with no between element gives false; spacing 5 or any element
			// gives true.
			return nav.SpaceBetweenNavigate != 0 || nav.UIBetweenNavigate != null;
		}
		#endregion

		public UIElement UILastContent
		{
			get { return (UIElement)GetValue(UILastContentProperty); }
			set { SetValue(UILastContentProperty, value); }
		}

		public ExtendedDataGrid LinkedDataGrid
		{
			get { return (ExtendedDataGrid)GetValue(LinkedDataGridProperty); }
			set { SetValue(LinkedDataGridProperty, value); }
		}

		#region PropertyChanged

		private static void LinkedDataGrid_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Buttons_Coerce reads LinkedDataGrid, so Buttons is re-evaluated when the grid is
			// attached or removed.
			obj.CoerceValue(ButtonsProperty);
		}

		#endregion



		public string FirstToolTip
		{
			get { return (string)GetValue(FirstToolTipProperty); }
			set { SetValue(FirstToolTipProperty, value); }
		}

		public string PreviousToolTip
		{
			get { return (string)GetValue(PreviousToolTipProperty); }
			set { SetValue(PreviousToolTipProperty, value); }
		}

		#region Coerce

		/// <summary>
		/// Picks the tooltip resource key from the key bindings: when the DataContext is an
		/// IUIModule and the first user interface of its manager has a KeyBinding for
		/// PreviousCommand, the "WithShortcut" text is used. The incoming value is ignored.
		/// </summary>
		private static object PreviousToolTip_Coerce(DependencyObject obj, object value)
		{
			Navigator nav = (Navigator)obj;

			string uiPreviousCommandString = "Controls.NavigatorPrevious";

			if (nav.DataContext is IUIModule uiModule)
			{
				// Only the first user interface of the manager is searched; with none, the plain
				// text is kept.
				UserControl uiUser = uiModule.Manager.UserInterfaces.FirstOrDefault();

				if (uiUser != null)
				{
					foreach (object ib in uiUser.InputBindings)
					{
						KeyBinding kb = ib as KeyBinding;
						if (kb != null &&
							kb.Command == UIModuleManager.PreviousCommand)
						{
							uiPreviousCommandString = "Controls.NavigatorPreviousWithShortcut";
							// One matching binding is enough to pick the shortcut text, so the
							// search stops there.
							break;
						}
					}
				}
			}

			return FrameworkResources.Instance.GetString(uiPreviousCommandString);
		}
		#endregion

		public string NextToolTip
		{
			get { return (string)GetValue(NextToolTipProperty); }
			set { SetValue(NextToolTipProperty, value); }
		}

		#region Coerce

		/// <summary>
		/// Same lookup as PreviousToolTip_Coerce, but matching NextCommand and choosing the Next
		/// resource keys.
		/// </summary>
		private static object NextToolTip_Coerce(DependencyObject obj, object value)
		{
			Navigator nav = (Navigator)obj;

			string uiNextCommandString = "Controls.NavigatorNext";

			if (nav.DataContext is IUIModule uiModule)
			{
				UserControl uiUser = uiModule.Manager.UserInterfaces.FirstOrDefault();

				if (uiUser != null)
				{
					foreach (object ib in uiUser.InputBindings)
					{
						KeyBinding kb = ib as KeyBinding;
						if (kb != null &&
							kb.Command == UIModuleManager.NextCommand)
						{
							uiNextCommandString = "Controls.NavigatorNextWithShortcut";
							break;
						}
					}
				}
			}

			return FrameworkResources.Instance.GetString(uiNextCommandString);
		}
		#endregion

		public string LastToolTip
		{
			get { return (string)GetValue(LastToolTipProperty); }
			set { SetValue(LastToolTipProperty, value); }
		}

		public string AppendToolTip
		{
			get { return (string)GetValue(AppendToolTipProperty); }
			set { SetValue(AppendToolTipProperty, value); }
		}

		public string DeleteToolTip
		{
			get { return (string)GetValue(DeleteToolTipProperty); }
			set { SetValue(DeleteToolTipProperty, value); }
		}

		public string RefreshToolTip
		{
			get { return (string)GetValue(RefreshToolTipProperty); }
			set { SetValue(RefreshToolTipProperty, value); }
		}

		public string PostToolTip
		{
			get { return (string)GetValue(PostToolTipProperty); }
			set { SetValue(PostToolTipProperty, value); }
		}

		public string CancelToolTip
		{
			get { return (string)GetValue(CancelToolTipProperty); }
			set { SetValue(CancelToolTipProperty, value); }
		}

		public string CopyToolTip
		{
			get { return (string)GetValue(CopyToolTipProperty); }
			set { SetValue(CopyToolTipProperty, value); }
		}

		public string PasteInExcelToolTip
		{
			get { return (string)GetValue(PasteInExcelToolTipProperty); }
			set { SetValue(PasteInExcelToolTipProperty, value); }
		}

		public string GroupedTypingToolTip
		{
			get { return (string)GetValue(GroupedTypingToolTipProperty); }
			set { SetValue(GroupedTypingToolTipProperty, value); }
		}

		public bool IsGroupedTypingEnabled
		{
			get { return (bool)GetValue(IsGroupedTypingEnabledProperty); }
			set { SetValue(IsGroupedTypingEnabledProperty, value); }
		}


		#endregion Properties

		#region Internal

		/// <summary>
		/// Accessors for the inherited attached properties that template children read; the Set
		/// methods are called by the Orientation and ButtonsSizeKind change callbacks.
		/// </summary>
		internal static Orientation GetInheritedOrientation(DependencyObject obj)
		{
			return (Orientation)obj.GetValue(InheritedOrientationProperty);
		}

		internal static void SetInheritedOrientation(DependencyObject obj, Orientation value)
		{
			obj.SetValue(InheritedOrientationProperty, value);
		}

		internal static ExtendedButtonSizeKind GetInheritedButtonSizeKind(DependencyObject obj)
		{
			return (ExtendedButtonSizeKind)obj.GetValue(InheritedButtonSizeKindProperty);
		}

		internal static void SetInheritedButtonSizeKind(DependencyObject obj, ExtendedButtonSizeKind value)
		{
			obj.SetValue(InheritedButtonSizeKindProperty, value);
		}

		#endregion Internal

		#region Functions

		/// <summary>
		/// Finds the nearest UIFormBase ancestor and registers this control as a key-gesture
		/// handler, then unsubscribes, so registration happens on the first load only. Without a
		/// UIFormBase ancestor nothing is registered and keyboard actions do not reach this
		/// control.
		/// </summary>
		private void Navigator_Loaded(object sender, RoutedEventArgs e)
		{
			if (ExtendedVisualTreeHelper.GetParentByType(typeof(UIFormBase), this) is UIFormBase ui)
				ui.RegisterViewKeyGesture(this);
			Loaded -= Navigator_Loaded;
		}

		#region PropertyChanged

		#region DevMode

		/// <summary>
		/// Copies the dev-mode flag into DebugMode and asks for a redraw.
		/// </summary>
		private static void OnIsDevModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			Navigator nav = sender as Navigator;
			if (nav != null)
			{
				nav.DebugMode = (bool)e.NewValue;
				nav.InvalidateVisual();
			}
		}

		#endregion

		#region IsReadonly

		/// <summary>
		/// When the read-only helper has no value, it is derived from AcceptButton: true only if
		/// AcceptButton equals NavigateButtons.
		/// </summary>
		private static object OnIsReadOnlyPropertyCoerce(DependencyObject d, object value)
		{
			if (value == DependencyProperty.UnsetValue)
			{
				//If IsReadOnly is not defined, AcceptButton (defined by Coerce to AllButtonsForDataGrid if LinkedDataGrid is defined or AllButtons if it is not) must be NavigateButtons.
				return ((Navigator)d).AcceptButton == NavigatorButtons.NavigateButtons;
			}

			return value;
		}

		/// <summary>
		/// Keeps AcceptButton in step with read-only state. Example: true gives NavigateButtons;
		/// false with a grid linked gives AllButtonsForDataGrid, without one AllButtons.
		/// </summary>
		private static void OnIsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Navigator nav = (Navigator)d;

			//If IsReadOnly is true, model must be NavigateButtons, if it is not, it will be AllButtons or AllButtonsForDataGrid depend if LinkedDataGrid is defined.
			NavigatorButtons buttons = (bool)e.NewValue ? NavigatorButtons.NavigateButtons : nav.LinkedDataGrid == null ? NavigatorButtons.AllButtons : NavigatorButtons.AllButtonsForDataGrid;

			nav.AcceptButton = buttons;
		}

		#endregion

		#region DataContext

		/// <summary>
		/// A non-null DataContext creates the read-only binding. The tooltips are re-coerced on
		/// every change, including to null, because their shortcut lookup depends on the
		/// DataContext.
		/// </summary>
		private static void DataContext_PropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue != null)
			{
				UIElementUtils.CreateIsReadOnlyBinding(element);
			}
			element.CoerceValue(PreviousToolTipProperty);
			element.CoerceValue(NextToolTipProperty);
		}

		#endregion

		#endregion


		#region IComponentFunction Members

		/// <summary>
		/// Forwards the interface's Visibility to the control's own Visibility.
		/// </summary>
		Visibility IComponentFunction.Visibility
		{
			get { return Visibility; }
			set { Visibility = value; }
		}

		void IComponentFunction.SetDefaultState() { SetDefaultState(); }
		/// <summary>
		/// Has no body, so resetting to the default state changes nothing on this control.
		/// </summary>
		protected void SetDefaultState()
		{

		}

		void IComponentFunction.UpdatedVisualRights(RightType rightType) { UpdatedVisualRights(rightType); }
		/// <summary>
		/// Maps rights to the allowed button mask: None allows no buttons, ReadOnly allows
		/// navigation only, Update allows the full preset for whether a grid is linked. Any other
		/// RightType throws NotImplementedException.
		/// </summary>
		protected void UpdatedVisualRights(RightType rightType)
		{
			switch (rightType)
			{
				case RightType.None:
					AcceptButton = NavigatorButtons.None;
					break;
				case RightType.ReadOnly:
					AcceptButton = NavigatorButtons.NavigateButtons;
					break;
				case RightType.Update:
					AcceptButton = LinkedDataGrid == null ? NavigatorButtons.AllButtons : NavigatorButtons.AllButtonsForDataGrid;
					break;
				default:
					throw new NotImplementedException("The RightType does not exist");
			}
		}

		#region IViewKeyGesture Members

		object IViewKeyGesture.DataContext { get { return DataContext; } }

		/// <summary>
		/// For each flag-based command the flag must be present in the command's own flag, in
		/// Buttons and in AcceptButton; the triple AND equals the flag only then. Example: if
		/// AcceptButton lacks Delete, the AND drops that bit and Delete is refused. Commands not
		/// listed here return false.
		/// </summary>
		bool IViewKeyGesture.CanDoAction(ICommand command)
		{
			if (command == UIModuleManager.AppendCommand)
			{
				return ((int)NavigatorButtons.Append & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Append;
			}
			else if (command == UIModuleManager.DeleteCommand)
			{
				return ((int)NavigatorButtons.Delete & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Delete;
			}
			else if (command == UIModuleManager.NextCommand)
			{
				return ((int)NavigatorButtons.Next & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Next;
			}
			else if (command == UIModuleManager.PreviousCommand)
			{
				return ((int)NavigatorButtons.Previous & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Previous;
			}
			else if (command == UIModuleManager.PostCommand)
			{
				return ((int)NavigatorButtons.Post & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Post;
			}
			else if (command == UIModuleManager.RefreshCommand)
			{
				return ((int)NavigatorButtons.Refresh & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.Refresh;
			}
			else if (command == UIModuleManager.PasteInExcelCommand)
			{
				// Paste-in-Excel also needs a linked grid that the export manager reports as
				// exportable.
				return ((int)NavigatorButtons.PasteInExcel & (int)Buttons & (int)AcceptButton) == (int)NavigatorButtons.PasteInExcel && LinkedDataGrid != null && ExtendedDataGridExportManager.CanExportToExcel(LinkedDataGrid);
			}
			else if (command == UIModuleManager.GroupedTypingCommand)
			{
				// Grouped typing ignores both masks and depends only on a grid being linked.
				return LinkedDataGrid != null;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Only PasteInExcel and GroupedTyping are carried out here; other commands are ignored.
		/// The grid is not checked for PasteInExcel here; CanDoAction returns true for it only when
		/// LinkedDataGrid is set.
		/// </summary>
		void IViewKeyGesture.Action_Execute(ICommand command, object parameter)
		{
			if (command == UIModuleManager.PasteInExcelCommand)
				ExtendedDataGridExportManager.ExportToExcel(LinkedDataGrid);
			else if (command == UIModuleManager.GroupedTypingCommand && LinkedDataGrid != null)
			{
				// Toggles the grid first and then reads the grid back, so the Navigator property
				// always shows the grid's actual state.
				LinkedDataGrid.IsGroupedTypingEnabled = !LinkedDataGrid.IsGroupedTypingEnabled;
				IsGroupedTypingEnabled = LinkedDataGrid.IsGroupedTypingEnabled;
			}
		}

		#endregion
		#endregion
		#endregion

		#region commands

		/// <summary>
		/// Created on first access; the command parameter is expected to be the Navigator whose
		/// grid is copied.
		/// </summary>
		public static UIDelegateCommand NavigatorCopyCommand
		{
			get
			{
				if (_navigatorCopyCommand == null)
					_navigatorCopyCommand = new UIDelegateCommand(nameof(NavigatorCopyCommand), typeof(Navigator), NavigatorCopyCommand_Execute, NavigatorCopyCommand_CanExecute);
				return _navigatorCopyCommand;
			}
		}

		/// <summary>
		/// A null parameter disables copying; otherwise a linked grid that the export manager can
		/// copy to the clipboard is required.
		/// </summary>
		private static bool NavigatorCopyCommand_CanExecute(object parameter)
		{
			if (parameter == null) return false;

			Navigator nav = (Navigator)parameter;
			return nav.LinkedDataGrid != null && ExtendedDataGridExportManager.CanExportToClipboard(nav.LinkedDataGrid);
		}

		/// <summary>
		/// Copies the linked grid to the clipboard; nothing happens when no grid is linked.
		/// </summary>
		private static void NavigatorCopyCommand_Execute(object parameter)
		{
			Navigator nav = parameter as Navigator;
			if (nav.LinkedDataGrid != null)
				ExtendedDataGridExportManager.ExportToClipboard(nav.LinkedDataGrid);
		}

		#endregion

		#endregion
	}

	#endregion
}
