/*
 * Shared layout defaults for the library; the scroll bar sizes are read from the current theme
 * resources on every access.
 */
using System.Windows;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows
{
	public static class ExtendedConst
	{
		public static bool DefaultCanDeferredIndexing => true;

		public static bool DefaultCanListMoveToFirstWhenCreated => true;

		public static double DefaultHeightLine => 20.0;

		public static double DefaultGridHeightLine => 13.0;

		/// <summary>
		/// Grid line height plus a margin of 5: 13 + 5 = 18.
		/// </summary>
		public static double ExtendedGridHeightLine => DefaultGridHeightLine + 5.0;

		/// <summary>
		/// Takes the Milliseconds part of the system mouse-hover time.
		/// </summary>
		internal static int ToolTipInitialShowDelay => (int)SystemParameters.MouseHoverTime.Milliseconds;

		internal static int ToolTipInitialShowDelayCellEditing => 2500;

		public static double ScrollBarHorizontalHeight => (double)ThemeHelper.FindResource("ScrollBarHorizontalHeight");

		public static double ScrollBarVerticalWidth => (double)ThemeHelper.FindResource("ScrollBarVerticalWidth");

		public static double DefaultIncrementStep => 1.0;
	}
}
