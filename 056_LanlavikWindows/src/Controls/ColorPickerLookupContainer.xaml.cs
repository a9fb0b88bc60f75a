/*
 * Presents a color lookup as a drop-down and commits a choice as soon as keyboard focus moves onto
 * a color swatch, the "other color" button or the "no color" button. It takes its
 * ColorValueLookupModule from the DataContext and keeps it in a field. Clicks that hit none of
 * those three targets fall through to the base lookup behaviour. The "other color" path opens a
 * Windows Forms color dialog seeded from the module, then commits through the lookup manager.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Controls
{
	public partial class ColorPickerLookupContainer : UILookupContainer
	{
		/// <summary>
		/// Holds null whenever the DataContext is not a ColorValueLookupModule, and so does Module.
		/// </summary>
		private ColorValueLookupModule _module;

		public ColorPickerLookupContainer()
		{
			this.InitializeComponent();
			this.Loaded += new RoutedEventHandler(ColorPickerUserControl_Loaded);
			this.DataContextChanged += new DependencyPropertyChangedEventHandler(ColorPickerLookupContainer_DataContextChanged);
		}

		private void ColorPickerLookupContainer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			_module = this.DataContext as ColorValueLookupModule;
		}

		private void ColorPickerUserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// The cast requires Lookup.Tag to be null or a string; only the exact text
			// "HideNoColor" hides the no-color button.
			if ((string)Lookup.Tag == "HideNoColor")
			{
				xNoColorButton.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Retourne <see cref="LookupUIMode.ComboBox"/>.
		/// </summary>
		protected internal override LookupUIMode Mode
		{
			get
			{
				return LookupUIMode.ComboBox;
			}
		}

		/// <summary>
		/// Retourne la machine à états du control
		/// </summary>
		public ColorValueLookupModule Module
		{
			get
			{
				return _module;
			}
		}

		/// <summary>
		/// Capture le click dans la lookup
		/// </summary>
		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			// The base handler runs only when the focus target was not one of the commit targets,
			// so a swatch click is consumed here.
			if (!CommitNewSelectedColor(e))
			{
				base.OnPreviewGotKeyboardFocus(e);
			}

			// Runs in both cases so commands re-evaluate CanExecute after the selection may have
			// changed.
			CommandManager.InvalidateRequerySuggested();
		}

		private bool CommitNewSelectedColor(InputEventArgs e)
		{
			// Resolves whichever swatch holds the clicked element, even when the click lands on a
			// nested visual inside the swatch template.
			EntityViewBase<Windows.Lookups.ValueEntity<Color>> choosen = FindColorView(e.OriginalSource);

			if (choosen != null)
			{
				choosen.IsSelected = true;
				CloseAndCommitLookup(true);
				e.Handled = true;
				return true;
			}
			else if (e.OriginalSource == xOtherColorButton)
			{
				// Manager is read once before the modal dialog, and that same instance commits and
				// closes afterwards.
				var manager = Manager;
				ChooseOtherColor();

				if (manager != null)
				{
					// The selection is committed even when the dialog was cancelled; in that case
					// it is simply the previous selection.
					manager.OnCommitSelectionExecutedInternal(this);

					if (manager.CloseLookupCommand_CanExecute(this))
					{
						manager.OnCloseExecutedInternal(this);
					}
				}

				return true;
			}
			else if (e.OriginalSource == xNoColorButton)
			{
				Module.SelectTransparentColor();
				CloseAndCommitLookup(true);

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Starts with the source's own DataContext, then climbs visual parents until one carries a
		/// color entity view; returns null at the tree root.
		/// </summary>
		private static EntityViewBase<Windows.Lookups.ValueEntity<Color>> FindColorView(object source)
		{
			FrameworkElement fe = source as FrameworkElement;
			var user = fe.DataContext as EntityViewBase<Windows.Lookups.ValueEntity<Color>>;

			while (fe != null && user == null)
			{
				fe = System.Windows.Media.VisualTreeHelper.GetParent(fe) as FrameworkElement;

				if (fe != null)
				{
					user = fe.DataContext as EntityViewBase<Windows.Lookups.ValueEntity<Color>>;
				}
			}

			return user;
		}

		/// <summary>
		/// ouvre dialogue choix couleur
		/// </summary>
		public void ChooseOtherColor()
		{
			ColorValueLookupModule module = Module;

			System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
			colorDialog.AllowFullOpen = true;
			colorDialog.FullOpen = true;

			if (module != null)
			{
				// Converts the WPF color to the Windows Forms type channel by channel so the
				// dialog opens on the current selection, alpha included.
				colorDialog.Color = System.Drawing.Color.FromArgb(module.SelectedColor.A, module.SelectedColor.R, module.SelectedColor.G, module.SelectedColor.B);
			}

			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Only an OK result reaches the module; cancelling leaves both the custom slot and
				// the selection untouched.
				Color color = Color.FromArgb(colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);

				if (module != null)
				{
					module.SetAndSelectCustomColor(color);
				}
			}
		}
	}
}
