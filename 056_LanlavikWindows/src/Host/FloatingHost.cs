/*
 * Floating window that binds Ctrl+Alt+D to CallApplicationNextSwapperModeCommand. Once loaded, it
 * hides the QAT of the ExtendedRibbon that GetChildByType finds inside it.
 */
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;
using System.Windows;
using Lanlavik.Windows.Commands;
using System.Windows.Input;

namespace Lanlavik.Windows.Host
{
	public class FloatingHost : AllRenderedWindow
	{
		public FloatingHost()
		{
            KeyGesture key = new KeyGesture(Key.D, ModifierKeys.Alt | ModifierKeys.Control);
            KeyBinding inputBinding = new KeyBinding(BaseCommands.CallApplicationNextSwapperModeCommand, key);
            this.InputBindings.Add(inputBinding);
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();

			ExtendedRibbon ribbon = ExtendedVisualTreeHelper.GetChildByType(typeof(ExtendedRibbon), this) as ExtendedRibbon;

			//On cache la barre d'itération rapide d'un floating
			if (ribbon != null)
			{
                ExtendedRibbon.SetIsQATVisible(ribbon, false);

				// In Unique theme mode the ribbon's margin is also set to zero; in other modes it
				// is left as it was.
				if (ThemeHelper.ThemeMode == ThemeMode.Unique)
				{
					ribbon.Margin = new Thickness(0);
				}
			}
		}

        /// <summary>
        /// Empty override, so the base implementation never runs for floating hosts.
        /// </summary>
        protected override void UpdateCurrentMonitorWindowMaxSize()
        {
        }
	}
}
