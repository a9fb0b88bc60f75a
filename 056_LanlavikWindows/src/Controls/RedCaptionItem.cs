/*
 * Caption item whose constructor sets Icon and Foreground from theme resources; a lookup of
 * another type leaves that property null.
 */
using System.Windows;
using System.Windows;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class RedCaptionItem : CaptionItem
	{
		public RedCaptionItem()
		{
			Icon = ThemeHelper.FindResource("IconeLegendeTexteRouge") as System.Windows.Media.ImageSource;
			Foreground = ThemeHelper.FindResource("FontColor26") as System.Windows.Media.SolidColorBrush;
		}
	}
}
