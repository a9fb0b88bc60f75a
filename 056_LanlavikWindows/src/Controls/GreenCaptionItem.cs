/*
 * Caption item whose constructor reads Icon and Foreground from theme resources; a result of the
 * wrong type sets that property to null.
 */
using System.Windows;
using System.Windows;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class GreenCaptionItem : CaptionItem
	{
		public GreenCaptionItem()
		{
			Icon = ThemeHelper.FindResource("IconeLegendeTexteVert") as System.Windows.Media.ImageSource;
			Foreground = ThemeHelper.FindResource("FontColor27") as System.Windows.Media.SolidColorBrush;
		}
	}
}
