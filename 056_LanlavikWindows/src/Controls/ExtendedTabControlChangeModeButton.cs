/*
 * Button that shows the icon, hover icon and tooltip for the next mode of an ancestor
 * ItemsSwapper. Registration is put off through the dispatcher. If no ItemsSwapper ancestor is
 * found even then, it is retried on every Loaded until one appears. Once registered, the icon
 * follows both mode and orientation changes, and the tooltip follows mode changes.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Rights;
using System.Windows.Media;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	class ExtendedTabControlChangeModeButton : ExtendedButton
	{
		public ExtendedTabControlChangeModeButton()
		{
			// Queues the ancestor lookup to run after the constructor returns, since a button has
			// no parent while it is being constructed.
			if (this.Dispatcher != null)
				this.Dispatcher.BeginInvoke(new Action<ExtendedTabControlChangeModeButton>(InitializeButton), this);
		}

		private static void InitializeButton(ExtendedTabControlChangeModeButton b)
		{
            if (b != null)
            {
                ItemsSwapper itemsSwapper = b.GetParentByType<ItemsSwapper>();
                if (itemsSwapper != null)
                {
                    RegisterToSwapper(itemsSwapper, b);
                }
                else
                {
                    b.Loaded += DifferRegistration;
                }
            }
		}

        private static void RegisterToSwapper(ItemsSwapper swapper, ExtendedTabControlChangeModeButton button)
        {
            swapper.ModeChanged += button.OnUpdateIcon;
            swapper.ModeChanged += button.OnUpdateTooltip;
            // The tooltip depends only on the mode; the icons also depend on orientation.
            swapper.OrientationChanged += button.OnUpdateIcon;

            // Initial update, so the button is correct before the first change event arrives.
            button.UpdateIcon(swapper);
            button.UpdateToolTip(swapper);
        }

		private static void DifferRegistration(object sender, RoutedEventArgs e)
		{
			ExtendedTabControlChangeModeButton b = sender as ExtendedTabControlChangeModeButton;
			ItemsSwapper swapper = b.GetParentByType<ItemsSwapper>();
            if (swapper != null)
            {
                // Unsubscribes once a swapper is found, so registration happens a single time.
                b.Loaded -= DifferRegistration;
                ExtendedTabControlChangeModeButton.RegisterToSwapper(swapper, b);
            }
		}

		private void OnUpdateIcon(object sender, ValueChangedEventArgs e)
		{
			this.UpdateIcon(sender as ItemsSwapper);
		}

		private void UpdateIcon(ItemsSwapper swapper)
		{
			this.Icon = swapper.NextModeIcon as ImageSource;
            this.IconHover = swapper.NextModeIconHover as ImageSource;
		}

		private void OnUpdateTooltip(object sender, ValueChangedEventArgs e)
		{
			this.UpdateToolTip(sender as ItemsSwapper);
		}

		private void UpdateToolTip(ItemsSwapper swapper)
		{
			// Double and floating panels show the simple-folder tooltip; every other mode shows
			// the double-folder one.
			if(swapper.Mode == SwapperMode.DoublePanel || swapper.Mode == SwapperMode.FloatingPanel)
				this.ToolTip = ThemeHelper.FindResource("SimpleFolderToolTip");
			else
				this.ToolTip = ThemeHelper.FindResource("DoubleFolderToolTip");
		}

        /// <summary>
        /// Définition de l'icône au survol
        /// </summary>
        public ImageSource IconHover
        {
            // Set from the swapper's NextModeIconHover whenever the icon is updated.
            get { return (ImageSource)GetValue(IconHoverProperty); }
            set { SetValue(IconHoverProperty, value); }
        }

        /// <summary>
        /// Définition des propriétés associées à IconHover 
        /// </summary>
        public static readonly DependencyProperty IconHoverProperty = DependencyProperty.Register("IconHover", typeof(ImageSource), typeof(ExtendedTabControlChangeModeButton), new UIPropertyMetadata(null));
    }
}
