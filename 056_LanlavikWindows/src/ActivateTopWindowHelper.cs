using System.Windows;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Ramène au premier plan la fenêtre d'une application déjà lancée.
	/// </summary>
	public static class ActivateTopWindowHelper
	{
		/// <summary>
		/// Affiche la fenêtre (restaurée si elle est réduite) et l'active au premier plan.
		/// </summary>
		/// <param name="window">Fenêtre à activer ; sans fenêtre, rien n'est fait.</param>
		public static void ActivateTopWindow(Window window)
		{
			if (window == null)
			{
				return;
			}

			if (!window.IsVisible)
			{
				window.Show();
			}

			if (window.WindowState == WindowState.Minimized)
			{
				window.WindowState = WindowState.Normal;
			}

			// Passer un instant au premier plan fait passer la fenêtre devant celles des autres applications.
			bool topmost = window.Topmost;
			window.Topmost = true;
			window.Activate();
			window.Topmost = topmost;
			window.Focus();
		}
	}
}
