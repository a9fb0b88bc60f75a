/*
 * A WPF dialog form for editing the screen size and scale factor held in ScalingHelper. On load it
 * fills the slider and screen-size box from ScalingHelper and saves both values. From then on,
 * every slider move writes ScaleFactor at once, so scaling is live while the form is open. The
 * Enter key handlers and the host's OK button commit the typed values. Cancel, or any other dialog
 * action, restores the saved values. In debug mode a context menu entry resets UI settings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using System.Globalization;
using Lanlavik.Resources;

namespace Lanlavik.Windows.Scaling
{
	/// <summary>
	/// Logique d'interaction pour ScreenSizeUserControl.xaml
	/// </summary>
	public partial class ScreenSizeUserControl : UIFormBase
	{
		public ScreenSizeUserControl()
		{
			InitializeComponent();

			// Handlers
			this.Loaded += new RoutedEventHandler( ScreenSizeUserControl_Loaded );

			// Commands
			this.DialogButtonClick += new DialogHostButtonClickEventHandler( ScreenSizeUserControl_DialogButtonClick );
			// The Ok and Cancel handlers do no work beyond setting Handled to false; committing or
			// rolling back happens in ScreenSizeUserControl_DialogButtonClick.
			CommandBinding cmbOk = new CommandBinding( UICommands.Ok, new ExecutedRoutedEventHandler( CommandBinding_Host_Ok_Executed ), new CanExecuteRoutedEventHandler( CommandBinding_Host_Ok_CanExecute ) );
			CommandBinding cmbCancel = new CommandBinding( UICommands.Cancel, new ExecutedRoutedEventHandler( CommandBinding_Host_Cancel_Executed ), new CanExecuteRoutedEventHandler( CommandBinding_Host_Cancel_CanExecute ) );
			this.CommandBindings.Add( cmbOk );
			this.CommandBindings.Add( cmbCancel );

			#region Debug mode
			if ( ApplicationBase.Current.IsDebugMode )
			{
				// An existing context menu is reused, so the reset entry is appended to its items
				// instead of replacing them.
				if ( this.ContextMenu == null )
				{
					this.ContextMenu = new ContextMenu();
				}
				Lanlavik.Windows.Input.Action resetSettingsCommand = new Lanlavik.Windows.Input.Action();
				resetSettingsCommand.Command = ResetSettingsCommand;
				resetSettingsCommand.CommandTarget = this;
				resetSettingsCommand.SetResourceString( Lanlavik.Windows.Input.Primitives.ActionBase.HeaderProperty, "//Main.ResetSettingsHeader", ResourcesSource.Framework );
				this.ContextMenu.Items.Add( resetSettingsCommand );

				CommandBinding cmbResetSettings = new CommandBinding( ResetSettingsCommand, new ExecutedRoutedEventHandler( ResetSettingsCommand_Executed ), new CanExecuteRoutedEventHandler( ResetSettingsCommand_CanExecute ) );
				this.CommandBindings.Add( cmbResetSettings );
			}
			#endregion
		}

		#region ResetSettingsCommand

		/// <summary>
		/// Static, so every instance shares one command object.
		/// </summary>
		static RoutedCommand ResetSettingsCommand = new RoutedCommand();

		void ResetSettingsCommand_Executed( object sender, ExecutedRoutedEventArgs e )
		{
			UIManager.Instance.ResetSettings();
		}

		void ResetSettingsCommand_CanExecute( object sender, CanExecuteRoutedEventArgs e )
		{
			e.CanExecute = true;
		}
		#endregion

		/// <summary>
		/// Only OK applies the typed values; Cancel and every other action fall through to the
		/// rollback.
		/// </summary>
		private void ScreenSizeUserControl_DialogButtonClick( object sender, DialogHostButtonClickEventArgs e )
		{
			switch ( e.Action )
			{
				case DialogHostFlags.OK:

					ApplyScalingValues();
					break;
				case DialogHostFlags.Cancel:
				default:
					CancelScalingValues();
					break;
			}
		}

		private void CommandBinding_Host_Ok_CanExecute( object sender, CanExecuteRoutedEventArgs e )
		{
			e.Handled = false;
		}

		private void CommandBinding_Host_Ok_Executed( object sender, ExecutedRoutedEventArgs e )
		{
			e.Handled = false;
		}

		private void CommandBinding_Host_Cancel_CanExecute( object sender, CanExecuteRoutedEventArgs e )
		{
			e.Handled = false;
		}

		private void CommandBinding_Host_Cancel_Executed( object sender, ExecutedRoutedEventArgs e )
		{
			e.Handled = false;
		}

		void ScreenSizeUserControl_Loaded( object sender, RoutedEventArgs e )
		{
			ScreenSizeTextBox.Focus();

			// Instance reuses a single control, so the result of a previous showing is cleared on
			// each load.
			if ( this.DialogResult != DialogResult.None )
			{
				this.DialogResult = DialogResult.None;
			}

			// The slider is seeded before ValueChanged is subscribed, so seeding does not write
			// back to ScalingHelper.
			ScalingSlider.Value = ScalingHelper.ScaleFactor;
			ScalingSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>( ScalingSlider_ValueChanged );
			ScreenSizeTextBox.Text = ScalingHelper.ScreenSize.ToString( System.Globalization.CultureInfo.InvariantCulture );

			// These values are what CancelScalingValues restores.
			this._oldScaleFactor = ScalingHelper.ScaleFactor;
			this._oldScreenSize = ScalingHelper.ScreenSize;
		}

		double _oldScaleFactor;
		double _oldScreenSize;

		static ScreenSizeUserControl _instance = null;
		/// <summary>
		/// Created on first access and returned for every later call.
		/// </summary>
		public static ScreenSizeUserControl Instance
		{
			get
			{
				if ( _instance == null )
				{
					_instance = new ScreenSizeUserControl();
				}

				return _instance;
			}
		}

		private void ResetScalingButton_Click( object sender, RoutedEventArgs e )
		{
			ScalingSlider.Value = ScalingHelper.DefaultScaleFactor;
		}

		private void TextBox_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.Key == Key.Enter )
			{
				ApplyScalingValue();

				e.Handled = true;
			}
		}

		/// <summary>
		/// If the text does not parse, the slider value is used. The result is clamped to the
		/// Min/Max scale factor. For example, "abc" with the slider at 120 gives 120, and "007"
		/// parses to 7, so the box is rewritten as "7". Setting the slider then raises
		/// ValueChanged, which pushes the value into ScalingHelper.
		/// </summary>
		void ApplyScalingValue()
		{
			int iScaleFactor;
			if ( !int.TryParse( ScalingTextBox.Text, out iScaleFactor ) )
			{
				iScaleFactor = (int)ScalingSlider.Value;
			}
			iScaleFactor = (int)Math.Min( iScaleFactor, ScalingHelper.MaxScaleFactor );
			iScaleFactor = (int)Math.Max( iScaleFactor, ScalingHelper.MinScaleFactor );

			if ( ScalingTextBox.Text != iScaleFactor.ToString( System.Globalization.CultureInfo.InvariantCulture ) )
			{
				ScalingTextBox.Text = iScaleFactor.ToString( System.Globalization.CultureInfo.InvariantCulture );
			}

			ScalingSlider.Value = iScaleFactor;
		}

		private void ScreenSizeTextBox_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.Key == Key.Enter )
			{
				ApplyScreenSizeValue();
				e.Handled = true;
			}
		}

		/// <summary>
		/// When parsing fails, ScreenSize is left unchanged. Either way the box is refilled from
		/// the property, so it shows the value ScalingHelper actually holds after its setter.
		/// </summary>
		void ApplyScreenSizeValue()
		{
			int iScaleFactor;
			if ( int.TryParse( ScreenSizeTextBox.Text, out iScaleFactor ) )
			{
				ScalingHelper.ScreenSize = iScaleFactor;
			}
			// uniformisation utilisation de la propriété ScreenSize pour pouvoir appliquer le formattage et redimensionnement seulement quand la valeur est bonne et appliquée.
			ScreenSizeTextBox.Text = ScalingHelper.ScreenSize.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// Screen size is applied before the scale factor.
		/// </summary>
		public void ApplyScalingValues()
		{
			ApplyScreenSizeValue();

			ApplyScalingValue();
		}

		/// <summary>
		/// ScaleFactor is restored directly, without moving the slider.
		/// </summary>
		public void CancelScalingValues()
		{
			ScalingHelper.ScaleFactor = _oldScaleFactor;
			ScalingHelper.ScreenSize = _oldScreenSize;
		}

		/// <summary>
		/// Writes every slider change straight through, which is what makes scaling live and makes
		/// CancelScalingValues necessary.
		/// </summary>
		void ScalingSlider_ValueChanged( object sender, RoutedPropertyChangedEventArgs<double> e )
		{
			ScalingHelper.ScaleFactor = ScalingSlider.Value;
		}
	}
}
