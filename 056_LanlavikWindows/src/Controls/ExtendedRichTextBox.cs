/*
 * Keeps a WPF rich text box's document in sync with two dependency properties: FormatedText (RTF
 * or plain text, two-way bound by default, pushed to its source on lost focus) and the read-only
 * UnformatedText. A new FormatedText value is loaded into the document through SetText. RTF is
 * loaded later through the dispatcher and plain text at once, while the flags
 * _isInsideTextContentChange and _isFormatedTextChanging stop the resulting TextChanged from being
 * treated as an edit or written back. User edits set _isModifying in OnTextChanged, and ApplyText
 * later writes the document back into FormatedText as RTF. A context menu, built on first access,
 * adds commands to clear formatting and change font family, size, text color and highlight; their
 * enablement and the menu rights follow IsEnabled and IsReadOnly. Caret and selection positions
 * are exposed as character offsets read from a non-public TextPointer member.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Input.Primitives;
using System.Windows.Threading;
using Action = System.Action;
using MenuAction = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Représente la richtextbox étendue de l'application.
	/// </summary>
	public partial class ExtendedRichTextBox : RichTextBox, IExtendedTextBoxBase, IContextMenuInternal
	{
		#region Fields

		/// <summary>
		/// Set in OnTextChanged when a real edit changes the content, and cleared whenever
		/// FormatedText changes; ApplyText does nothing while it is false.
		/// </summary>
		private bool _isModifying;
		/// <summary>
		/// Last XAML serialization of the document; OnTextChanged compares against it, so a
		/// notification that leaves the content identical does not count as an edit.
		/// </summary>
		internal string _lastFormatedText;

		#region Pour modifier le Style du document

		/// <summary>
		/// Coerce callback inherited from the base FontFamily metadata, or identity when there is
		/// none; FontFamily_PropertyCoerce chains to it after its own adjustment.
		/// </summary>
		private static readonly CoerceValueCallback FontFamilyCoerceValueCallback;

		#endregion

		#region RichtextBoxKeyGesture

		/// <summary>
		/// Makes the default RichTextBox key gestures register once per process rather than once
		/// per instance.
		/// </summary>
		private static bool _richtextBoxKeyGestureInitialized = false;

		#endregion

		#region FormatedText de type RTF

		/// <summary>
		/// Description de dependency property FormatedText.
		/// </summary>
		public static readonly DependencyProperty FormatedTextProperty = DependencyProperty.Register("FormatedText", typeof(string), typeof(ExtendedRichTextBox),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, OnFormatedTextPropertyChanged, CoerceText, true, UpdateSourceTrigger.LostFocus));

		/// <summary>
		/// True while FormatedText is being applied to the document, so that OnTextChanged does not
		/// mark that change as a user edit.
		/// </summary>
		private bool _isFormatedTextChanging = false;
		/// <summary>
		/// Pending asynchronous RTF load; it is aborted when a newer value arrives, so only the
		/// latest value reaches the document.
		/// </summary>
		private DispatcherOperation _dispatcherFormatedTextChanged;
		/// <summary>
		/// Reentrancy guard, true while the document is loaded from FormatedText or while ApplyText
		/// writes FormatedText back, so neither direction triggers the other.
		/// </summary>
		private bool _isInsideTextContentChange = false;

		#endregion

		#region UnformatedText de type String

		/// <summary>
		/// Description de dependency property UnformatedText.
		/// </summary>
		private static readonly DependencyPropertyKey UnformatedTextPropertyKey = DependencyProperty.RegisterReadOnly("UnformatedText", typeof(string), typeof(ExtendedRichTextBox), new PropertyMetadata(string.Empty));

		/// <summary>
		/// Description de dependency property UnformatedText.
		/// </summary>
		public static readonly DependencyProperty UnformatedTextProperty = UnformatedTextPropertyKey.DependencyProperty;

		#endregion

		#region RightsOnActions

		/// <summary>
		/// Description de dependency property RightsOnActions.
		/// </summary>
		public static readonly DependencyProperty RightsOnActionsProperty = DependencyProperty.Register("RightsOnActions", typeof(RightType),
			typeof(ExtendedRichTextBox), new PropertyMetadata(RightType.Update));
		#endregion

		#region Commandes de menus

		/// <summary>
		/// Kept so the context menu opening handler can preselect the selection's current font,
		/// size and colors.
		/// </summary>
		private LookupAction _chooseFontFamilyAction;
		private LookupAction _chooseFontSizeAction;
		private LookupAction _changeTextColorAction;
		private LookupAction _changeTextBackgroundAction;

		/// <summary>
		/// Each command is created lazily by its property getter.
		/// </summary>
		private DelegateCommand _cancelAttributesCommand;
		private DelegateCommand _changeTextColorCommand;
		private DelegateCommand _changeTextBackgroundColorCommand;
		private DelegateCommand _changeFontFamilyCommand;
		private DelegateCommand _changeFontSizeCommand;

		#region Lookup style

		/// <summary>
		/// Accessor to TextPointer's non-public CharOffset, shared by all instances and created on
		/// first use.
		/// </summary>
		private static IFastPropertyAccessor _piCharOffset;

		#endregion

		#endregion

		#region Contextual Menu

		/// <summary>
		/// True while ContextMenuOpening preselects lookup values; the change commands return at
		/// once while it is set.
		/// </summary>
		private bool _isInitializingSelectionOnLookupInContextualMenu = false;
		/// <summary>
		/// Menu resource, loaded on the first read of ContextMenuInternal and then extended with
		/// this control's own actions.
		/// </summary>
		private ContextMenu _contextMenuInternal;

		#endregion

		#endregion

		#region Events

		/// <summary>
		/// Raised from OnTextChanged only for a counted edit, right after _isModifying is set.
		/// </summary>
		internal event EventHandler TextChangedInternal;

		#endregion

		#region Constructors

		static ExtendedRichTextBox()
		{
			#region RichTextBox

			Type thisType = typeof(ExtendedRichTextBox);
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(thisType));

			// Metadata is read before the override so the previous coerce callback can still be
			// chained afterwards.
			PropertyMetadata metaData = Control.FontFamilyProperty.GetMetadata(thisType);
			FontFamilyCoerceValueCallback = metaData.CoerceValueCallback ?? ((d, value) => value);
			Control.FontFamilyProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(metaData.DefaultValue, null, FontFamily_PropertyCoerce));

			// On override les metadata d'IsReadOnly et d'IsTabStop
			UIElementUtils.IsReadOnlyHelperProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(false, OnIsReadOnlyHelperPropertyChanged, OnIsReadOnlyHelperPropertyCoerce));

			// Every IsReadOnly change refreshes the commands and recomputes RightsOnActions.
			TextBoxBase.IsReadOnlyProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(IsReadOnly_Changed));
			Control.IsTabStopProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(Boxes.True, null, UIElementUtils.IsTabStopCoerceUsedInOverideMetadata));
			#endregion

			// Runs once, when the type is first used, like the rest of the static constructor.
			CalculatorManager.InitializeCalculatorForTextBoxes();
		}

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public ExtendedRichTextBox()
		{
			// The document's page width follows the control's ActualWidth through
			// PageWidthConverter, which also receives the control itself as its parameter.
			Binding widthBinding = new Binding("ActualWidth")
			{
				Source = this,
				Converter = new PageWidthConverter(),
				ConverterParameter = this
			};
			Document.SetBinding(FlowDocument.PageWidthProperty, widthBinding);

			VerifyRichTextBoxDefaultKeyGesture();

			IsEnabledChanged += ExtendedRichTextBox_IsEnabledChanged;
			PreviewLostKeyboardFocus += ExtendedRichTextBox_PreviewLostKeyboardFocus;

			// Each layout pass re-reads the page width binding, so the width follows size changes
			// that the binding alone may not propagate.
			LayoutUpdated += ExtendedRichTextBox_LayoutUpdated;
			ContextMenuOpening += ExtendedRichTextBox_ContextMenuOpening;
		}

		/// <summary>
		/// Registers Ctrl+Insert, Ctrl+Delete, Ctrl+L and Ctrl+R for the RichTextBox type through
		/// KeyGestureHelper, at most once thanks to the static flag.
		/// </summary>
		static void VerifyRichTextBoxDefaultKeyGesture()
		{
			if (_richtextBoxKeyGestureInitialized) return;

			KeyGestureHelper.InitializeDefaultKeyGesture(typeof(RichTextBox),
				// Ctrl+Insert
				new KeyGesture(Key.Insert, ModifierKeys.Control),
				// Ctrl+Delete
				new KeyGesture(Key.Delete, ModifierKeys.Control),
				// Ctrl+L
				new KeyGesture(Key.L, ModifierKeys.Control),
				// Ctrl+R
				new KeyGesture(Key.R, ModifierKeys.Control)
			);
			_richtextBoxKeyGestureInitialized = true;
		}

		private void ExtendedRichTextBox_LayoutUpdated(object sender, EventArgs e)
		{
			var exp = BindingOperations.GetBindingExpressionBase(Document, FlowDocument.PageWidthProperty);
			// The expression is null if the page width binding has been removed or replaced by a
			// local value.
			if (exp != null)
			{
				exp.UpdateTarget();
			}
		}

		private void ExtendedRichTextBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			UpdateCommands();
		}

		#region Prise en compte de la ReadOnly
		/// <summary>
		/// When a read-only override is removed the helper value becomes UnsetValue; coercion then
		/// falls back to the control's current IsReadOnly.
		/// </summary>
		static object OnIsReadOnlyHelperPropertyCoerce(DependencyObject d, object value)
		{
			// Restaure la valeur de base dans le cas où l'on a supprimé une surcharge de IsReadOnly
			if (value == DependencyProperty.UnsetValue)
				return ((ExtendedRichTextBox)d).IsReadOnly;
			else
				return value;
		}

		static void OnIsReadOnlyHelperPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Restaure la valeur vérifiée de IsReadOnly.
			ExtendedRichTextBox host = (ExtendedRichTextBox)d;
			// Setting IsReadOnly here in turn runs IsReadOnly_Changed, which updates the commands
			// and rights.
			host.IsReadOnly = (bool)e.NewValue;
		}

		// Si la ReadOnly change on peut avoir à changer les rights
		static void IsReadOnly_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			ExtendedRichTextBox host = (ExtendedRichTextBox)obj;
			host.UpdateCommands();
		}
		#endregion

		/// <summary>
		/// Ce callback passe le source de la FontFamily en lecture seule dans le FontFamily_PropertyCoerce
		/// </summary>
		/// <param name="d">La RichTextBox</param>
		/// <param name="baseValue">La valeur du FontFamily, on ne fait rien si elle est nulle ou vide</param>
		/// <returns>La FontFamily avec sa nouvelle Source</returns>
		private static object FontFamily_PropertyCoerce(DependencyObject d, object baseValue)
		{
			// A source listing several families, such as "FirstFont, Fallback", splits into two
			// entries and is replaced by the family FontHelper reports as actually applied; a
			// single family passes through unchanged before chaining to the inherited callback.
			FontFamily fontFamily = baseValue as FontFamily;
			if (fontFamily != null && !string.IsNullOrEmpty(fontFamily.Source))
			{
				string[] typefaces = fontFamily.Source.Split(',');
				if (typefaces.Length > 1)
				{
					// bug sur les FontFamily propre a wpf3.5, on stocke la policePhysique
					fontFamily = FontHelper.GetActuallyAppliedFontFamily(fontFamily);
					baseValue = fontFamily;
				}

			}

			return FontFamilyCoerceValueCallback(d, baseValue);
		}
		#endregion

		#region Properties

		#region FormatedText de type RTF

		/// <summary>
		/// Texte en RTF contenant la mise en forme
		/// </summary>
		public string FormatedText
		{
			get
			{
				return (string)GetValue(FormatedTextProperty);
			}
			set
			{
				SetValue(FormatedTextProperty, value);
			}
		}

		/// <summary>
		/// Resets _isModifying before the reentrancy check, so a value written by ApplyText (guard
		/// set) marks the edit as consumed without reloading the document. Any other value cancels
		/// a pending RTF load and loads the new text.
		/// </summary>
		internal static void OnFormatedTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ExtendedRichTextBox richTextBox = d as ExtendedRichTextBox;
			richTextBox._isModifying = false;
			richTextBox._isFormatedTextChanging = true;
			try
			{
				if (richTextBox._isInsideTextContentChange)
				{
					return;
				}

				string newText = (string)e.NewValue;
				if (richTextBox._dispatcherFormatedTextChanged != null)
				{
					richTextBox._dispatcherFormatedTextChanged.Abort();
				}

				// Si c'est du rtf le changement doit se faire en asynchrone
				if (RTFHelper.IsRtf(newText))
				{
					// RTF is loaded at Input priority on the calling thread's dispatcher; the
					// closure captures newText, and the flags are set again because the outer
					// finally has already cleared them by the time this runs.
					richTextBox._dispatcherFormatedTextChanged = Dispatcher.CurrentDispatcher.BeginInvoke(new Action(delegate
					{
						// Cleared first, so a later change does not try to abort an operation that
						// is already running.
						richTextBox._dispatcherFormatedTextChanged = null;
						richTextBox._isFormatedTextChanging = true;
						richTextBox._isInsideTextContentChange = true;
						try
						{
							richTextBox.SetText(newText, DataFormats.Rtf);
						}
						finally
						{
							richTextBox._isInsideTextContentChange = false;
							richTextBox._isFormatedTextChanging = false;
						}
						// Clearing the undo stack after the load keeps the user from undoing back
						// past the content loaded from the property.
						richTextBox.ClearUndo();
					}), DispatcherPriority.Input);
				}
				else
				{
					richTextBox._isInsideTextContentChange = true;
					try
					{
						// Non-RTF text is loaded synchronously as plain text; null or empty text
						// clears the document inside SetText.
						richTextBox.SetText(newText, DataFormats.Text);
					}
					finally
					{
						richTextBox._isInsideTextContentChange = false;
					}
					richTextBox.ClearUndo();
				}
			}
			finally
			{
				richTextBox._isFormatedTextChanging = false;
			}
		}

		private static object CoerceText(DependencyObject d, object value)
		{
			// Null becomes an empty string, so FormatedText never returns null.
			return value ?? string.Empty;
		}
		#endregion

		#region UnformatedText de type String

		/// <summary>
		/// Texte sans la mise en forme
		/// </summary>
		public string UnformatedText
		{
			get
			{
				return (string)GetValue(UnformatedTextProperty);
			}

		}

		#endregion

		/// <summary>
		/// Update while the control is enabled and editable, otherwise ReadOnly; framework menu
		/// actions bind their OverrideRightType to this property.
		/// </summary>
		public RightType RightsOnActions
		{
			get
			{
				return (RightType)GetValue(RightsOnActionsProperty);
			}
			set
			{
				SetValue(RightsOnActionsProperty, value);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Gère le caret à la fin du texte lors de l'appuie sur la seule combinaison de touches Ctrl+v
		/// </summary>
		/// <param name="e">Les Infos dur l'événement KeyDown</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);

			ExtendedTextBoxBaseHelper.MoveCaretToEndText(this, e);
		}

		#region Menus

		/// <summary>
		/// Refreshes the cancel, text color and background commands, then derives RightsOnActions
		/// from IsEnabled and IsReadOnly.
		/// </summary>
		internal void UpdateCommands()
		{
			CancelAttributesCommand.Refresh();
			ChangeTextColorCommand.Refresh();
			ChangeTextBackgroundColorCommand.Refresh();

			if (IsEnabled && !IsReadOnly)
			{
				RightsOnActions = RightType.Update;
			}
			else
			{
				RightsOnActions = RightType.ReadOnly;
			}
		}

		private void BuildContextualActionsOfMyOwn()
		{
			// Framework actions from the resource get their rights binding before this control's
			// own actions are added, so the added actions are not bound.
			ApplyRightOnFrameworkCommands();

			_contextMenuInternal.Items.Insert(0, new MenuAction
			{
				Header = FrameworkResources.Instance.GetString("Controls.CancelAttributes"),
				Command = CancelAttributesCommand,
				Icon = ThemeHelper.FindResource("IconeSaisieTexteEffacer"),
				Uid = "x_iAction_1"
			});

			// Expects the menu resource to contain a top-level MenuAction whose header equals the
			// localized Controls.Style string.
			MenuAction styleMenu = FindStyleSubMenu();

			_chooseFontFamilyAction = new LookupAction("ExtendedRichTextBoxChooseFontFamilyKind")
			{
				Command = ChangeFontFamilyCommand,
				Icon = ThemeHelper.FindResource("Icone-2598A766"),
				Uid = "x_iAction_24"
			};
			styleMenu.Items.Add(_chooseFontFamilyAction);

			_chooseFontSizeAction = new LookupAction("ExtendedRichTextBoxChooseFontSizeKind")
			{
				Command = ChangeFontSizeCommand,
				Icon = ThemeHelper.FindResource("Icone-2598A747"),
				Uid = "x_iAction_25"
			};
			styleMenu.Items.Add(_chooseFontSizeAction);

			_changeTextColorAction = new LookupAction("ColorPickerKind")
			{
				Command = ChangeTextColorCommand,
				Icon = ThemeHelper.FindResource("IconeTexte"),
				Uid = "x_iAction_22"
			};
			styleMenu.Items.Add(_changeTextColorAction);

			_changeTextBackgroundAction = new LookupAction("ColorPickerKind")
			{
				Command = ChangeTextBackgroundColorCommand,
				Icon = ThemeHelper.FindResource("IconeSaisieTexteSurligner"),
				Uid = "x_iAction_23"
			};
			styleMenu.Items.Add(_changeTextBackgroundAction);
		}

		/// <summary>
		/// Each lookup is preselected from the current selection. GetPropertyValue returns
		/// UnsetValue when the selection mixes values, and that lookup then keeps its previous
		/// selection. The guard flag keeps the change commands from running meanwhile.
		/// </summary>
		private void ExtendedRichTextBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			try
			{
				_isInitializingSelectionOnLookupInContextualMenu = true;

				object fontFamily = Selection.GetPropertyValue(TextElement.FontFamilyProperty);
				if (fontFamily != null && fontFamily != DependencyProperty.UnsetValue)
				{
					_chooseFontFamilyAction.SelectedItem = ((FontFamily)fontFamily).Source;
				}

				object fontSize = Selection.GetPropertyValue(TextElement.FontSizeProperty);
				if (fontSize != null && fontSize != DependencyProperty.UnsetValue)
				{
					// Lookups work in points: a 16 DIP selection shows as 12 pt.
					double fontSizeInPoint = ConvertFontSizeInDipToPoint((double)fontSize);
					_chooseFontSizeAction.SelectedItem = fontSizeInPoint;
				}

				object foreground = Selection.GetPropertyValue(TextElement.ForegroundProperty);
				if (foreground != null && foreground != DependencyProperty.UnsetValue)
				{
					_changeTextColorAction.SelectedItem = ((SolidColorBrush)foreground).Color;
				}

				object background = Selection.GetPropertyValue(TextElement.BackgroundProperty);
				// A null background means no highlight, so the lookup is cleared rather than left
				// on a color.
				if (background != DependencyProperty.UnsetValue)
				{
					if (background == null)
					{
						_changeTextBackgroundAction.SelectedItem = null;
					}
					else
					{
						_changeTextBackgroundAction.SelectedItem = ((SolidColorBrush)background).Color;
					}
				}
			}
			finally
			{
				_isInitializingSelectionOnLookupInContextualMenu = false;
			}
		}

		private void ApplyRightOnFrameworkCommands()
		{
			foreach (MenuAction action in _contextMenuInternal.Items)
			{
				CheckIfFrameworkActionNeedABinding(action);
			}
		}

		/// <summary>
		/// Recurses into child actions before checking the action's own Uid, so nested framework
		/// actions with the listed Uids are bound too.
		/// </summary>
		private void CheckIfFrameworkActionNeedABinding(MenuAction action)
		{
			if (action.HasItems)
			{
				foreach (MenuAction childAction in action.Items)
				{
					CheckIfFrameworkActionNeedABinding(childAction);
				}
			}

			if (!action.IsSeparator)
			{
				switch (action.Uid)
				{
					case "x_iAction_4":
					case "x_iAction_5":
					case "x_iAction_6":
					case "x_iAction_8":
					case "x_iAction_9":
					case "x_iAction_10":
					case "x_iAction_11":
					case "x_iAction_13":
					case "x_iAction_14":
					case "x_iAction_19":
						BindOverrideRightTypeOnAction(action);
						break;
				}
			}
		}

		private void BindOverrideRightTypeOnAction(MenuAction action)
		{
			// Each bound action's OverrideRightType then follows RightsOnActions, flipping between
			// Update and ReadOnly as the control changes.
			Binding rightsBinding = new Binding("RightsOnActions")
			{
				Source = this
			};
			BindingOperations.SetBinding(action, FunctionManager.OverrideRightTypeProperty, rightsBinding);
		}

		private MenuAction FindStyleSubMenu()
		{
			MenuAction styleMenu = null;
			foreach (object item in _contextMenuInternal.Items)
			{
				// Each item's header is compared with the localized Style string; the first match
				// is returned, or null when none matches.
				string styleHeader = FrameworkResources.Instance.GetString("Controls.Style");
				MenuAction action = item as MenuAction;
				if ((string)action.Header == styleHeader)
				{
					styleMenu = action;
					break;
				}
			}
			return styleMenu;
		}
		#endregion

		#region Texte

		/// <summary>
		/// The XAML snapshot is taken on every change. The change counts as an edit only once the
		/// control is loaded, outside a FormatedText load, and when the snapshot differs from the
		/// last one.
		/// </summary>
		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);

			string formatedText = GetText(DataFormats.Xaml);
			if (IsLoaded && !_isFormatedTextChanging && !formatedText.Equals(_lastFormatedText))
			{
				_isModifying = true;
				if (TextChangedInternal != null)
				{
					TextChangedInternal(this, EventArgs.Empty);
				}
			}
			_lastFormatedText = formatedText;

			// Without keyboard focus, no lost-focus event will follow, so the edit is applied now
			// and the binding source is pushed directly, provided the override right is Update and
			// BindingHelper reports an update is needed.
			if (!HasEffectiveKeyboardFocus)
			{
				ApplyText();
				BindingExpression expression = BindingOperations.GetBindingExpression(this, FormatedTextProperty);
				if (expression != null && FunctionManager.GetOverrideRightType(this) == RightType.Update)
				{
					if (Lanlavik.Windows.Data.BindingHelper.NeedUpdate(expression))
					{
						expression.UpdateSource();
					}
				}
			}
		}

		private void ExtendedRichTextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Runs before the focus change completes, so FormatedText already holds the edit when
			// the lost-focus binding update reads it.
			ApplyText();
		}

		/// <summary>
		/// Exits unless an edit is pending and no sync is already under way. For RTF, the old and
		/// new RTF strings are compared; otherwise plain text is compared with trailing CR and LF
		/// trimmed. A change of format also forces a write: an old plain "abc" against new RTF
		/// content writes even if the words match.
		/// </summary>
		internal void ApplyText()
		{
			if (_isInsideTextContentChange || !_isModifying) return;

			_isInsideTextContentChange = true;
			try
			{
				string rtfText = GetText(DataFormats.Rtf);
				string oldText = string.Empty;
				string newText = string.Empty;
				bool isOldTextRtf = IsRTF(FormatedText);
				bool isNewTextRtf = IsRTF(rtfText);
				if (isNewTextRtf)
				{
					oldText = FormatedText;
					newText = rtfText;
				}
				else
				{
					oldText = UnformatedText.TrimEnd('\r', '\n');
					newText = GetText(DataFormats.Text).TrimEnd('\r', '\n');
				}

				if (isNewTextRtf != isOldTextRtf || !string.Equals(oldText, newText, StringComparison.Ordinal))
				{
					// This write re-enters OnFormatedTextPropertyChanged, which clears
					// _isModifying and returns early because of the guard set above.
					FormatedText = rtfText;
					SetValue(UnformatedTextPropertyKey, GetText(DataFormats.Text));
				}
			}
			finally
			{
				_isInsideTextContentChange = false;
			}
		}

		public bool IsRTF(string text)
		{
			return RTFHelper.IsRtf(text);
		}

		private string GetText(string format)
		{
			// Serializes the whole document range in the given format into memory and reads it
			// back as a string.
			TextRange range = new TextRange(Document.ContentStart, Document.ContentEnd);
			MemoryStream stream = null;
			try
			{
				stream = new MemoryStream();
				range.Save(stream, format);
				stream.Seek(0, SeekOrigin.Begin);

				string text = string.Empty;
				using (StreamReader reader = new StreamReader(stream))
				{
					// The reader now owns the stream and disposes it, so the local is nulled and
					// the finally block does not dispose it a second time.
					stream = null;
					text = reader.ReadToEnd();
				}
				return text;
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Null or empty content clears all blocks; otherwise the content is written through a
		/// StreamWriter and loaded into the whole range in the given format. UnformatedText is
		/// refreshed in both cases.
		/// </summary>
		private void SetText(string content, string dataFormat)
		{
			if (string.IsNullOrEmpty(content))
			{
				Clear();
			}
			else
			{
				TextRange range = new TextRange(Document.ContentStart, Document.ContentEnd);
				MemoryStream stream = null;
				try
				{
					stream = new MemoryStream();
					using (StreamWriter writer = new StreamWriter(stream))
					{
						// Ownership passes to the writer as in GetText; the stream stays open
						// until the writer is disposed, which happens after the load.
						stream = null;
						writer.Write(content);
						writer.Flush();
						writer.BaseStream.Seek(0, SeekOrigin.Begin);
						range.Load(writer.BaseStream, dataFormat);
					}
				}
				finally
				{
					if (stream != null)
					{
						stream.Dispose();
					}
				}
			}

			SetValue(UnformatedTextPropertyKey, GetText(DataFormats.Text));
		}

		private void Clear()
		{
			Document.Blocks.Clear();
		}

		private void ClearUndo()
		{
			// Setting UndoLimit to 0 discards the undo stack; restoring the saved value keeps the
			// configured limit.
			int undoLimit = UndoLimit;
			UndoLimit = 0;
			UndoLimit = undoLimit;
		}
		#endregion

		#region Commandes

		public DelegateCommand CancelAttributesCommand
		{
			get
			{
				if (_cancelAttributesCommand == null)
				{
					_cancelAttributesCommand = new DelegateCommand("CancelAttributesCommand", typeof(ExtendedRichTextBox), CancelAttributesCommand_Execute, CancelAttributesCommand_CanExecute);
				}
				return _cancelAttributesCommand;
			}
		}

		private bool CancelAttributesCommand_CanExecute(object parameter)
		{
			// Every formatting command uses this same rule, which is only re-evaluated when
			// Refresh is called.
			return IsEnabled && !IsReadOnly;
		}

		private void CancelAttributesCommand_Execute(object parameter)
		{
			// Extracting plain text and reloading it as Text drops all formatting while keeping
			// the words; the undo stack is not cleared here.
			string text = FlowDocumentExtensions.GetText(Document);
			SetText(text, DataFormats.Text);
		}

		public DelegateCommand ChangeTextColorCommand
		{
			get
			{
				if (_changeTextColorCommand == null)
				{
					_changeTextColorCommand = new DelegateCommand("ChangeTextColorCommand", typeof(ExtendedRichTextBox), ChangeTextColorCommand_Execute, ChangeTextColorCommand_CanExecute);
				}
				return _changeTextColorCommand;
			}
		}

		private bool ChangeTextColorCommand_CanExecute(object parameter)
		{
			return IsEnabled && !IsReadOnly;
		}

		private void ChangeTextColorCommand_Execute(object parameter)
		{
			if (_isInitializingSelectionOnLookupInContextualMenu) return;

			TextRange selection = Selection;
			// The parameter must be a Color value coming from the color lookup.
			SolidColorBrush brush = new SolidColorBrush((Color)parameter);
			selection.ApplyPropertyValue(TextElement.ForegroundProperty, brush);
		}

		public DelegateCommand ChangeTextBackgroundColorCommand
		{
			get
			{
				if (_changeTextBackgroundColorCommand == null)
				{
					_changeTextBackgroundColorCommand = new DelegateCommand("ChangeTextBackgroundColorCommand", typeof(ExtendedRichTextBox), ChangeTextBackgroundColorCommand_Execute, ChangeTextBackgroundColorCommand_CanExecute);
				}
				return _changeTextBackgroundColorCommand;
			}
		}

		private bool ChangeTextBackgroundColorCommand_CanExecute(object parameter)
		{
			return IsEnabled && !IsReadOnly;
		}

		private void ChangeTextBackgroundColorCommand_Execute(object parameter)
		{
			if (_isInitializingSelectionOnLookupInContextualMenu) return;

			TextRange selection = Selection;
			// A null parameter yields a null brush, which removes the highlight from the
			// selection.
			Brush brush = null;
			if (parameter != null)
			{
				brush = new SolidColorBrush((Color)parameter);
			}
			selection.ApplyPropertyValue(TextElement.BackgroundProperty, brush);
		}

		public DelegateCommand ChangeFontFamilyCommand
		{
			get
			{
				if (_changeFontFamilyCommand == null)
				{
					_changeFontFamilyCommand = new DelegateCommand("ChangeFontFamilyCommand", typeof(ExtendedRichTextBox), ChangeFontFamilyCommand_Execute, ChangeFontFamilyCommand_CanExecute);
				}
				return _changeFontFamilyCommand;
			}
		}

		private bool ChangeFontFamilyCommand_CanExecute(object parameter)
		{
			return IsEnabled && !IsReadOnly;
		}

		private void ChangeFontFamilyCommand_Execute(object parameter)
		{
			if (_isInitializingSelectionOnLookupInContextualMenu) return;

			// Only a non-empty string is applied as a font name; other parameters are ignored.
			string fontFamily = parameter as string;
			if (!string.IsNullOrEmpty(fontFamily))
			{
				Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, fontFamily);
			}
		}

		public DelegateCommand ChangeFontSizeCommand
		{
			get
			{
				if (_changeFontSizeCommand == null)
				{
					_changeFontSizeCommand = new DelegateCommand("ChangeFontSizeCommand", typeof(ExtendedRichTextBox), ChangeFontSizeCommand_Execute, ChangeFontSizeCommand_CanExecute);
				}
				return _changeFontSizeCommand;
			}
		}

		private bool ChangeFontSizeCommand_CanExecute(object parameter)
		{
			return IsEnabled && !IsReadOnly;
		}

		private void ChangeFontSizeCommand_Execute(object parameter)
		{
			if (_isInitializingSelectionOnLookupInContextualMenu) return;

			if (parameter != null)
			{
				// The lookup supplies points, converted to DIP: 12 pt becomes 16.
				double fontSizeInPoint = (double)parameter;
				double fontSizeInDip = ConvertFontSizeInPointToDip(fontSizeInPoint);
				Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSizeInDip);
			}
		}
		#endregion

		/// <summary>
		/// Reads TextPointer's non-public CharOffset through the cached accessor, which is created
		/// on the first call.
		/// </summary>
		private int GetCharOffset(TextPointer textPointer)
		{
			if (_piCharOffset == null)
			{
				_piCharOffset = PropertyAccessorHelper.GetFastAccessor(typeof(TextPointer), "CharOffset", BindingFlags.Instance | BindingFlags.NonPublic);
			}
			int offset = (int)_piCharOffset.GetValue(textPointer);
			return offset;
		}

		internal static double ConvertFontSizeInPointToDip(double fontSizeInPoint)
		{
			// 96 DIP and 72 points per inch: 12 pt × 96 / 72 = 16 DIP.
			return fontSizeInPoint * 96d / 72d;
		}

		internal static double ConvertFontSizeInDipToPoint(double fontSizeInDip)
		{
			// Inverse conversion: 16 DIP × 72 / 96 = 12 pt.
			return fontSizeInDip * 72d / 96d;
		}

		#endregion

		#region Template management

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
		}

		#endregion

		#region IExtendedTextBoxBase

		int IExtendedTextBoxBase.CaretIndex
		{
			get
			{
				return CaretIndexInternal;
			}
			set
			{
				CaretIndexInternal = value;
			}
		}
		/// <summary>
		/// Reads the caret as a CharOffset. Setting it is ignored when the offset is unchanged; 0
		/// and the text length map directly to the document start and end, and any other value
		/// moves from DocumentStart through GetPositionAtOffset.
		/// </summary>
		private int CaretIndexInternal
		{
			get
			{
				return GetCharOffset(CaretPosition);
			}
			set
			{
				if (CaretIndexInternal != value)
				{
					if (value == 0)
					{
						CaretPosition = CaretPosition.DocumentStart;
						return;
					}
					if (value == TextLengthInternal)
					{
						CaretPosition = CaretPosition.DocumentEnd;
						return;
					}
					// The offset here is relative to the start of the document.
					TextPointer position = CaretPosition.DocumentStart.GetPositionAtOffset(value);
					CaretPosition = position;
				}
			}
		}

		int IExtendedTextBoxBase.SelectionLength
		{
			get
			{
				return SelectionLengthInternal;
			}
		}
		/// <summary>
		/// Difference of the two end offsets: a selection from offset 5 to offset 9 gives 4, and an
		/// empty selection gives 0.
		/// </summary>
		private int SelectionLengthInternal
		{
			get
			{
				int startOffset = GetCharOffset(Selection.Start);
				int endOffset = GetCharOffset(Selection.End);
				return endOffset - startOffset;
			}
		}

		int IExtendedTextBoxBase.TextLength
		{
			get
			{
				return TextLengthInternal;
			}
		}
		private int TextLengthInternal
		{
			get
			{
				// Length is taken as the offset of the document's content end.
				return GetCharOffset(Document.ContentEnd);
			}
		}

		bool IExtendedTextBoxBase.AcceptReturn
		{
			get { return AcceptsReturn; }
		}

		#region Menus

		/// <summary>
		/// Loads the menu resource and adds this control's actions only on the first read; later
		/// reads return the same instance.
		/// </summary>
		internal ContextMenu ContextMenuInternal
		{
			get
			{
				if (_contextMenuInternal == null)
				{
					_contextMenuInternal = ThemeHelper.FindResource("ExtendedRichTextBoxContextMenu") as ContextMenu;
					BuildContextualActionsOfMyOwn();
				}
				return _contextMenuInternal;
			}
		}

		/// <summary>
		/// Menu produced by the builder, reused for every opening when spell checking is off.
		/// </summary>
		private ContextMenu ContextMenuAfterBuild { get; set; }

		ContextMenu IContextMenuInternal.ContextMenuInternal
		{
			get { return ContextMenuInternal; }
		}
		/// <summary>
		/// The builder merges ContextMenu with the internal menu only once. Without spell checking
		/// the built menu is assigned as is; with it, a fresh clone is assigned on each call so its
		/// headers start clean, and spelling suggestions are then added to it.
		/// </summary>
		void IContextMenuInternal.CheckBuildContextMenu()
		{
			if (!_contextualMenuBuilder.HasAlreadyBuild())
			{
				ContextMenuAfterBuild = _contextualMenuBuilder.BuildContextMenu(ContextMenu, this.ContextMenuInternal);
			}

			if (!SpellCheck.IsEnabled)
			{
				ContextMenu = ContextMenuAfterBuild;
			}
			else
			{
				// clone menu on base de la version d'origine, pour en faire une fraîche pour le bouton droite suivant (les entêtes doivent être réinitialisées entre 2 ouvertures et aussi un fois qu'on l'a clicsée)
				ContextMenu = MenuHelper.CloneMenu<ContextMenu>(ContextMenuAfterBuild);

				MenuHelper.EnrichContextMenuWithSpellingErrorSuggestionsIfNeeded(this);
			}
		}

		#endregion

		/// <summary>
		/// Tracks whether the merged menu has already been built for this instance.
		/// </summary>
		private readonly ContextualMenuBuilder _contextualMenuBuilder = new ContextualMenuBuilder();

		#endregion

	}
}
