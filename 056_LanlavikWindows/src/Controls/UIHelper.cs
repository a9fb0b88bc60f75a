namespace Lanlavik.Windows.Controls
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Windows;
	using System.Windows.Interop;
	using System.Windows.Media;
	using Lanlavik.Windows.Win32;

	/// <summary>
	/// Utility static class for retrieving objects in UIElement tree or checking element visibility.
	/// </summary>
	public static class UIHelper
	{
		/// <summary>
		/// Finds a first UIElement parent which is of <see cref="System.Type"/> .
		/// </summary>
		/// <typeparam name="T"><see cref="System.Type"/> of requested UIElement</typeparam>
		/// <param name="element">the child element whose parents are checked.</param>
		/// <returns>The element of type  T</returns>
		public static T FindVisualParent<T>(UIElement element) where T : UIElement
		{
			// Starts with the element itself, so an element that is already of type T is returned
			// rather than one of its ancestors.
			UIElement parent = element;

			while (parent != null)
			{
				T correctlyTyped = parent as T;
				if (correctlyTyped != null)
				{
					return correctlyTyped;
				}
				// Stops at the first parent that is a Visual but not a UIElement, and the method
				// then returns null even if a matching element sits higher up.
				parent = VisualTreeHelper.GetParent(parent) as UIElement;
			}
			return null;
		}

		/// <summary>
		/// Determines whether the specified bounds is wholly out of sight.
		/// </summary>
		/// <param name="bounds">The bounds.</param>
		/// <returns>
		/// <c>true</c> if this instance is out of sight otherwise, <c>false</c>.
		/// </returns>
		public static bool IsOutOfSight(Rect bounds)
		{
			// The virtual screen spans all monitors, so a window that overlaps two monitors still
			// counts as in sight. Gaps between monitors of different sizes lie inside this
			// rectangle too.
			Rect screen = new Rect(
							SystemParameters.VirtualScreenLeft,
							SystemParameters.VirtualScreenTop,
							SystemParameters.VirtualScreenWidth,
							SystemParameters.VirtualScreenHeight);
			// Contains asks for the whole rectangle, so a window that sticks out by one pixel
			// already counts as out of sight, despite the "wholly" in the summary.
			return (!screen.Contains(bounds));
		}

		/// <summary>
		/// Determines whether the specified window is wholly out of sight.
		/// </summary>
		/// <param name="window">The window.</param>
		/// <returns>
		/// <c>true</c> if window is out of sight; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsOutOfSight(Window window)
		{
			if (window == null)
			{
				throw new ArgumentNullException("window");
			}
			// ActualWidth and ActualHeight are zero before the first layout pass, so an unrendered
			// window is tested as a single point.
			return IsOutOfSight(new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight));
		}

		/// <summary>
		/// Gets the rectangle on other screen if possible, as actual main window for conservation of the position and size.
		/// </summary>
		/// <param name="originalPlacement">The original placement.</param>
		/// <returns></returns>
		public static Rect GetRectOnOtherScreenAsMain(Rect originalPlacement)
		{
			// On recherche ou la fenêtre principale s'affiche, et utilisons ce rectangle
			Window mainWindow = Application.Current.MainWindow;
			Rect ret = originalPlacement;

			if (mainWindow != null)
			{
				int iPosition = 0;
				Rect mainWindowPosition = new Rect(mainWindow.Left, mainWindow.Top, mainWindow.ActualWidth, mainWindow.ActualHeight);
				System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
				// Working areas leave out taskbars, so a monitor that holds the main window has to
				// have it clear of the taskbar.
				Rect[] rectScreens = new Rect[screens.Length];
				for (int i = 0; i < screens.Length; i++)
				{
					var wa = screens[i].WorkingArea;
					rectScreens[i] = new Rect(wa.X, wa.Y, wa.Width, wa.Height);
				}
				if (rectScreens.Count() > 1)
				{
					for (int i = 0; i < rectScreens.Length; i++)
					{
						// If no monitor fully holds the main window, iPosition stays 0 and the
						// second monitor in the list is picked.
						if (rectScreens[i].Contains(mainWindowPosition))
						{
							iPosition = i;
							break;
						}
					}
					// Picks the next monitor in the list order, wrapping round. With three
					// monitors and the main window on index 2, this picks index 0.
					Rect otherRect = rectScreens[(iPosition + 1) % rectScreens.Length];
					// Moves the placement only when it overlaps the main window and doesn't
					// already fit on the other monitor, so a dialog isn't shown on top of the main
					// window.
					if (!otherRect.Contains(originalPlacement) && mainWindowPosition.IntersectsWith(originalPlacement))
					{
						// Centering uses the original size but the result is enlarged to at least
						// 640x480. A 400x300 placement on a 1920x1040 area starts at (760, 370)
						// and spans 640x480, so it sits off center.
						ret = new Rect(otherRect.Left + ((otherRect.Width - originalPlacement.Width) / 2), otherRect.Top + ((otherRect.Height - originalPlacement.Height) / 2), Math.Max(originalPlacement.Width, 640), Math.Max(originalPlacement.Height, 480));
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Determines whether the element is visible in the UI.
		/// </summary>
		/// <param name="element"> element to test</param>
		/// <param name="container">element which acts as container</param>
		/// <returns> 
		/// true if element is displayed in UIFormBase; otherwize, false.
		/// </returns>
		public static bool IsUserVisible(FrameworkElement element, FrameworkElement container)
		{
			Requires.NotNull(element, "element");
			Requires.NotNull(container, "container");

			if (!element.IsVisible)
			{
				return false;
			}

			Boolean isVisible = false;

			// An element outside the container's visual subtree is never reported as visible.
			if (container.IsAncestorOf(element))
			{
				Rect elementBounds = element.TransformToAncestor(container).TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
				Rect marginContainer = new Rect(0, 0, container.ActualWidth, container.ActualHeight);
				// The element must lie wholly inside the container, so a partly scrolled or
				// clipped element counts as not visible.
				isVisible = marginContainer.Contains(elementBounds);
			}

			return isVisible;
		}

		/// <summary>
		/// Determines the monitor on which the window should be displayed given the window position.
		/// </summary>
		/// <param name="window">The window.</param>
		/// <returns>the monitor handle.</returns>
		public static IntPtr DetermineMonitor(Window window)
		{
			// On récupère l'handle de la fenêtre
			IntPtr handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;
			// Makes MonitorFromWindow return the closest monitor instead of zero when the window
			// lies off every screen.
			const uint MONITOR_DEFAULTTONEAREST = 2;

			// On récupère l'handle du moniteur le plus proche du windows
			handle = SafeNativeMethods.MonitorFromWindow(new System.Runtime.InteropServices.HandleRef(null, handle), MONITOR_DEFAULTTONEAREST);
			return handle;
		}
	}
}
