/*
 * Displays a comment icon: one image when Comment is empty and another when it holds text, with a
 * tooltip that previews the text. A double click with either mouse button opens a modal form that
 * edits or shows the comment. The form uses a plain text box, a rich text box, or a read-only HTML
 * browser, chosen from DisplayMode and the user's rights. An accepted edit is written back to
 * Comment only when it differs and no CommentChanging handler vetoes it. Separately, MaxLength is
 * filled once from the property descriptor behind the Comment binding. That attempt is made on
 * first load, on the first DataContext assignment and on the first change from an empty comment.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Rights;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Xceed.Wpf.Toolkit;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Image showing a comment icon; a double click opens a form to read or edit the comment.
	/// </summary>
	public class CommentBox : System.Windows.Controls.Image
	{
		#region "DP"
		/// <summary>
		/// Binds two-way by default; null is coerced to an empty string, and each change refreshes
		/// the icon and tooltip.
		/// </summary>
		public static readonly DependencyProperty CommentProperty;
		public string Comment
		{
			get
			{
				return (string)GetValue(CommentProperty);
			}
			set
			{
				SetValue(CommentProperty, value);
			}
		}

		/// <summary>
		/// Any change marks the value as explicitly set, which stops SetDefaultProperties from
		/// overwriting it with the descriptor's length.
		/// </summary>
		public static readonly DependencyProperty MaxLengthProperty;
		public int MaxLength
		{
			get
			{
				return (int)GetValue(MaxLengthProperty);
			}
			set
			{
				SetValue(MaxLengthProperty, value);
			}
		}

		public static readonly DependencyProperty ResizeModeProperty;
		/// <summary>
		/// Gets or sets a value indicating whether the user can attempt to resize the dialog box using the border or the
		/// maximize and minimize buttons.
		/// </summary>
		public ResizeMode ResizeMode
		{
			get
			{
				return (ResizeMode)GetValue(ResizeModeProperty);
			}
			set
			{
				SetValue(ResizeModeProperty, value);
			}
		}

		public static readonly DependencyProperty TitleProperty;
		public string Title
		{
			get
			{
				return (string)GetValue(TitleProperty);
			}
			set
			{
				SetValue(TitleProperty, value);
			}
		}

		public static readonly DependencyProperty ReadOnlyTitleProperty;
		public string ReadOnlyTitle
		{
			get
			{
				return (string)GetValue(ReadOnlyTitleProperty);
			}
			set
			{
				SetValue(ReadOnlyTitleProperty, value);
			}
		}

		public static readonly DependencyProperty IconEmptyProperty;
		public string IconEmpty
		{
			get
			{
				return (string)GetValue(IconEmptyProperty);
			}
			set
			{
				SetValue(IconEmptyProperty, value);
			}
		}

		public static readonly DependencyProperty IconFilledProperty;
		public string IconFilled
		{
			get
			{
				return (string)GetValue(IconFilledProperty);
			}
			set
			{
				SetValue(IconFilledProperty, value);
			}
		}

		public static readonly DependencyProperty DisplayModeProperty;
		/// <summary>
		/// Gets or sets the display mode of the comments (TextBox or RichTextBox)
		/// </summary>
		public CommentBoxDisplayMode DisplayMode
		{
			get { return (CommentBoxDisplayMode)GetValue(DisplayModeProperty); }
			set { SetValue(DisplayModeProperty, value); }
		}
		#endregion

		#region Static Declarative Methods
		static CommentBox()
		{
			CommentProperty = DependencyProperty.Register("Comment", typeof(string), typeof(CommentBox),
				new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CommentProperty_Changed, CommentProperty_Coerce));
			MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(CommentBox), new UIPropertyMetadata(0, MaxLength_Changed));
			ResizeModeProperty = DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(CommentBox), new UIPropertyMetadata(ResizeMode.NoResize));
			// These title defaults are read from resources once, when the type is initialized, and
			// shared by all instances.
			TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(CommentBox), new UIPropertyMetadata(FrameworkResources.Instance.GetString("ExtendedDataGridColumns.InputCommentFormTitle")));
			ReadOnlyTitleProperty = DependencyProperty.Register("ReadOnlyTitle", typeof(string), typeof(CommentBox), new UIPropertyMetadata(FrameworkResources.Instance.GetString("ExtendedDataGridColumns.DisplayCommentFormTitle")));
			// Icon values are resource keys resolved through ThemeHelper; changing either key
			// refreshes the image at once.
			IconEmptyProperty = DependencyProperty.Register("IconEmpty", typeof(string), typeof(CommentBox), new UIPropertyMetadata("IconeCommentaire", IconEmptyProperty_Changed));
			IconFilledProperty = DependencyProperty.Register("IconFilled", typeof(string), typeof(CommentBox), new UIPropertyMetadata("IconeCommentairePlein", IconFilledProperty_Changed));
			DisplayModeProperty = DependencyProperty.Register("DisplayMode", typeof(CommentBoxDisplayMode), typeof(CommentBox), new UIPropertyMetadata(CommentBoxDisplayMode.Text));

			Type ownerType = typeof(CommentBox);

			// Keeps DataContext inheritance while adding a callback that can trigger the one-time
			// default setup.
			FrameworkElement.DataContextProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, DataContext_PropertyChanged));

			// Registered with handledEventsToo set to true, so double clicks still open the form
			// even when another handler marked the event handled.
			EventManager.RegisterClassHandler(ownerType, UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(HandleDoubleClick), true);
			EventManager.RegisterClassHandler(ownerType, UIElement.MouseRightButtonDownEvent, new MouseButtonEventHandler(HandleDoubleClick), true);
		}

		private static string _noCommentToolTip;
		/// <summary>
		/// Cached in a static field after the first resource lookup.
		/// </summary>
		private static string NoCommentToolTip
		{
			get
			{
				if (_noCommentToolTip == null)
					_noCommentToolTip = FrameworkResources.Instance.GetString("ExtendedDataGridColumns.NoCommentToolTip");

				return _noCommentToolTip;
			}
		}
		#endregion

		#region Constructors, finalizer and IDisposable members
		public CommentBox()
		{
			this.Loaded += new RoutedEventHandler(CommentBox_Loaded);
			// Applies the empty-comment icon and tooltip straight away, before any binding
			// delivers a value.
			UpdateCommentBox(this);
		}
		#endregion

		#region Events
		/// <summary>
		/// The empty delegate lets OnCommentChanged invoke the event without a null check.
		/// </summary>
		internal event EventHandler CommentChangedEvent = delegate { };
		internal void OnCommentChanged()
		{
			CommentChangedEvent(this, new EventArgs());
		}

		internal event CommentChangingEventHandler CommentChangingEvent;
		internal delegate void CommentChangingEventHandler(object sender, WeakEventArgs e);

		/// <summary>
		/// Returns false when any subscriber sets Handled, which cancels the pending comment change
		/// in ShowComment.
		/// </summary>
		internal bool OnCommentChanging()
		{
			var eventArgs = new WeakEventArgs();
			if (CommentChangingEvent != null)
			{
				CommentChangingEvent(this, eventArgs);
				return !eventArgs.Handled;
			}

			return true;
		}
		#endregion

		#region Event Delegates
		#region Committed event
		private void CommentBox_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			CommentBox source = (CommentBox)sender;

			SetDefaultProperties();

			// Detaching makes the load-time setup run only on the first Loaded event.
			source.Loaded -= new System.Windows.RoutedEventHandler(CommentBox_Loaded);
		}
		#endregion

		#region Double clic
		private static void HandleDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// A ClickCount of 2 is the second click of a double click; single clicks do nothing.
			if (e.ClickCount == 2)
			{
				CommentBox cb = (CommentBox)sender;
				cb.ShowComment();
			}
		}
		#endregion

		#region DataContext is bound
		bool _isDefaultPropertiesInformed;

		private static void DataContext_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			CommentBox cb = (CommentBox)sender;

			// Only a DataContext going from null to a value triggers the setup.
			if (!cb._isDefaultPropertiesInformed && e.OldValue == null)
			{
				cb.SetDefaultProperties();
			}
		}
		#endregion
		#region Comment
		private static object CommentProperty_Coerce(DependencyObject element, object value)
		{
			// Coerce the comment to empty string if null
			if (value == null)
			{
				return string.Empty;
			}
			return value;
		}

		private static void CommentProperty_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			CommentBox commentBox = (CommentBox)element;

			// The value changed from empty to not empty
			string oldComment = (string)e.OldValue;
			// Retries the setup when the comment first leaves the empty state, in case the binding
			// had no data item earlier.
			if (!commentBox._isDefaultPropertiesInformed && string.IsNullOrEmpty(oldComment))
			{ commentBox.SetDefaultProperties(); }

			UpdateCommentBox(commentBox);
		}
		#endregion

		#region MaxLength
		private bool IsMaxLengthFilled
		{
			get; set;
		}

		private static void MaxLength_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			CommentBox commentBox = (CommentBox)element;
			commentBox.IsMaxLengthFilled = true;
		}
		#endregion
		#region Icon
		private static void IconEmptyProperty_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			UpdateCommentBox((CommentBox)obj);
		}
		private static void IconFilledProperty_Changed(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			UpdateCommentBox((CommentBox)obj);
		}
		#endregion
		#endregion

		#region Methods
		/// <summary>
		/// Guards the deferred retry in SetDefaultProperties against scheduling itself again.
		/// </summary>
		private bool _beginningInvokeSetDefaultProperties;

		/// <summary>
		/// Show a form that permits to input a comment
		/// </summary>
		public void ShowComment()
		{
			// Must be set before the form is built, because both the form constructor and
			// CommentFormTitle read it.
			CommentFormRightType = FunctionManager.GetVisualRightTypeMoreRestrictive(this);

			InputCommentForm commentForm = new InputCommentForm(this, CommentFormRightType);

			// The HTML viewer is shown with only an OK button, and its result is ignored.
			if (DisplayMode == CommentBoxDisplayMode.Html && CommentFormRightType == RightType.ReadOnly)
			{
				commentForm.ShowDialog(false, Host.DialogHostButton.OK);
				return;
			}

			Host.DialogHostButton buttons;
			// Any known right other than Update leaves only Cancel, so no edit can be accepted; an
			// unknown (null) right allows editing.
			if (CommentFormRightType != null && CommentFormRightType != RightType.Update)
			{
				// Seul le bouton annuler est visible si on ne peut pas modifier
				buttons = Host.DialogHostButton.Cancel;
			}
			else
			{
				buttons = Host.DialogHostButton.OK | Host.DialogHostButton.Cancel;
			}

			if (commentForm.ShowDialog(false, buttons) == DialogResult.OK)
			{
				string newConsoComment = null;
				// HTML mode with edit rights uses a plain text box, so a WebBrowser never reaches
				// this branch.
				var txt0 = commentForm.Content as ExtendedTextBox;
				if (txt0 != null)
				{
					newConsoComment = txt0.Text;
				}
				else
				{
					var richText = commentForm.Content as ExtendedRichTextBox;
					if (richText != null)
					{
						newConsoComment = richText.FormatedText;
					}
					else
					{
						throw new InvalidCastException("Unexpected content type in the comment form");
					}
				}

				// The Changing event runs before the assignment and the Changed event after it; an
				// unchanged text raises neither.
				if (Comment != newConsoComment && OnCommentChanging())
				{
					Comment = newConsoComment;
					OnCommentChanged();
				}
			}
		}

		private class InputCommentForm : UIFormBase
		{
			#region Constructors, Finalizer and IDisposable members
			private InputCommentForm()
			{
			}

			readonly string _initComment = string.Empty;
			public InputCommentForm(CommentBox commentBox, RightType? CommentFormRightType)
			{
				_initComment = commentBox.Comment != null ? commentBox.Comment : string.Empty;
				Title = commentBox.CommentFormTitle;
				this.IsScrollable = false;
				this.MinHeight = 200;
				this.MinWidth = 400;
				if (commentBox.DisplayMode == CommentBoxDisplayMode.Html && commentBox.CommentFormRightType == RightType.ReadOnly)
				{
					// The comment string is rendered as HTML; once it loads, scripts hide
					// horizontal overflow and let vertical overflow scroll.
					Content = new WebBrowser { Height = 400, Width = 600, Uid = "CommentWebBrowser" };
					var web = (WebBrowser)Content;
					web.LoadCompleted +=
						(s, e) =>
							{
								((WebBrowser)s).InvokeScript("execScript", new[] { "document.body.style.overflowX ='hidden'", "JavaScript" });
								((WebBrowser)s).InvokeScript("execScript", new[] { "document.body.style.overflowY ='auto'", "JavaScript" });
							};
					web.NavigateToString(_initComment);
					ResizeMode = commentBox.ResizeMode;
				}
				else
				{
					if (commentBox.DisplayMode == CommentBoxDisplayMode.Rtf)
					{
						Content = new ExtendedRichTextBox
						{
							FormatedText = _initComment,
							MinHeight = 200,
							MinWidth = 400,
							AcceptsReturn = true,
							HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
							VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
							Uid = "CommentExtendedRichTextBox"
						};

						if (CommentFormRightType != null)
						{
							// Hands the computed right to FunctionManager for this form so the
							// editor follows the same rights.
							FunctionManager.SetOverrideRightType(this, (RightType)CommentFormRightType);
						}


						this.Height = 200;
						this.Width = 400;

						this.ResizeMode = commentBox.ResizeMode;
					}
					else
					{
						Content = new ExtendedTextBox
						{
							MaxLength = commentBox.MaxLength,
							MinHeight = 200,
							MinWidth = 400,
							TextWrapping = TextWrapping.Wrap,
							AcceptsReturn = true,
							// When AcceptsReturn is True,
							// HorizontalScrollBarVisibility and VerticalScrollBarVisibility to Disabled make the return key not enter line at all,
							// to Auto they works as needed (enter the new line if the AcceptsReturn content take less space than the visible space,
							// and scrolling to the new line with return when hidden)
							HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
							VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
							Uid = "CommentExtendedTextBox"
						};
						// Mise-à-jour du contenu après le passage en statut PreRead
						//on ne peut pas accéder à la propriété "Text" du ExtendedTextBox depuis ici car le timing dans la séquence d'initialisation du UIFormBase
						//ne permet lors pas d'avoir le controleur de synchro des statuts en cours. 
						//Du coup l'initalisation du UIFormBase ne se déclenche pas du tout. On doit donc
						//le forcer à afficher son contenu en mode édition et de même pour le timing du BeginInvoke
						//on le défini à Background pour avoir la synchro de statut correcte
						this.Dispatcher.BeginInvoke(new Action(() =>
						{
							// The caret goes to the end with nothing selected; for example, "abc"
							// gives SelectionStart 3.
							var tb = ((ExtendedTextBox)this.Content);
							tb.Text = _initComment;
							tb.SelectionStart = _initComment.Length;
							tb.SelectionLength = 0;
						}), System.Windows.Threading.DispatcherPriority.Background);

						if (CommentFormRightType != null)
						{
							FunctionManager.SetOverrideRightType(this, (RightType)CommentFormRightType);
						}
						this.Height = 200;
						this.Width = 400;

						this.ResizeMode = commentBox.ResizeMode;
					}
				}

			}
			#endregion

		}

		/// <summary>
		/// Does nothing unless Comment is bound.
		/// </summary>
		private void SetDefaultProperties()
		{
			BindingExpression be = BindingOperations.GetBindingExpression(this, CommentProperty);

			if (be != null)
			{
				// With no data item yet, one retry is queued. During that retry the flag is set,
				// so a still-missing data item falls through to the descriptor lookup instead of
				// queueing again.
				if (be.DataItem == null && !_beginningInvokeSetDefaultProperties)
				{
					// Par defaut, on recupere les valeurs du DataSource, mais le DataContext peut ne pas etre
					// encore calcule, on relance donc une fois que le contenu a ete calcule
					Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					{
						if (!_beginningInvokeSetDefaultProperties)
						{
							_beginningInvokeSetDefaultProperties = true;
							try
							{
								SetDefaultProperties();
							}
							finally
							{
								_beginningInvokeSetDefaultProperties = false;
							}
						}
					}), System.Windows.Threading.DispatcherPriority.Normal);
				}
				else if (!_isDefaultPropertiesInformed)
				{
					InputPropertyDescriptor pd;
					// The returned bool is not used; pd stays null when no descriptor is found.
					InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(be, out pd);
					if (pd != null)
					{
						var propertyInfos = pd as IValuePropertyDescriptor;
						if (propertyInfos != null)
						{
							if (!IsMaxLengthFilled)
							{
								// This assignment also raises MaxLength_Changed when the value
								// differs, which then marks MaxLength as filled.
								MaxLength = propertyInfos.MaxLength;
							}

							// Set only when an IValuePropertyDescriptor was found, so any other
							// outcome leaves later triggers free to try again.
							_isDefaultPropertiesInformed = true;
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// An empty comment shows the IconEmpty image and the shared no-comment tooltip. In HTML
		/// mode a filled comment shows no tooltip at all. In Rtf mode the tooltip shows the
		/// converted text, and the other modes show the raw text.
		/// </summary>
		private static void UpdateCommentBox(CommentBox commentBox)
		{
			string comment = commentBox.Comment;
			if (string.IsNullOrEmpty(comment))
			{
				// No comment, manually enabled to display the NoCommentToolTip
				commentBox.Source = ThemeHelper.FindResource(commentBox.IconEmpty) as System.Windows.Media.ImageSource;
				ToolTipService.SetToolTip(commentBox, NoCommentToolTip);
				ToolTipService.SetIsEnabled(commentBox, true);
			}
			else
			{
				commentBox.Source = ThemeHelper.FindResource(commentBox.IconFilled) as System.Windows.Media.ImageSource;

				if (commentBox.DisplayMode == CommentBoxDisplayMode.Html)
				{
					ToolTipService.SetToolTip(commentBox, null);
					ToolTipService.SetIsEnabled(commentBox, false);
				}
				else if (commentBox.DisplayMode == CommentBoxDisplayMode.Rtf)
				{
					ToolTipService.SetIsEnabled(commentBox, true);
					// Newlines are trimmed before carriage returns; for example, "text\r\n"
					// becomes "text\r" and then "text".
					comment = Lanlavik.Data.RTFHelper.RTFToTextWithLineTags(comment).Trim('\n').Trim('\r');
					ToolTipService.SetToolTip(commentBox, new ExtendedTextBlock
					{
						Text = comment,
						MaxWidth = 400,
						TextWrapping = TextWrapping.Wrap
					});
				}
				else
				{
					ToolTipService.SetIsEnabled(commentBox, true);
					ToolTipService.SetToolTip(commentBox, new ExtendedTextBlock
					{
						Text = comment,
						MaxWidth = 400,
						TextWrapping = TextWrapping.Wrap
					});
				}
			}
		}


		/// <summary>
		/// Stays null until the first ShowComment call.
		/// </summary>
		System.Nullable<RightType> CommentFormRightType
		{
			get;
			set;
		}

		string CommentFormTitle
		{
			get
			{
				// Update uses Title and every other right uses ReadOnlyTitle, while null falls
				// back to Title.
				if (CommentFormRightType != null)
				{
					return CommentFormRightType == RightType.Update ? Title : ReadOnlyTitle;
				}

				return Title;
			}
		}
	}
}
