/*
 * Caption item whose constructor sets Icon and Foreground from theme resources; a lookup result of
 * another type leaves that property null.
 */
using System.Windows;
using System.Windows;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class BlueCaptionItem : CaptionItem
	 {
		 public BlueCaptionItem()
		 {
			 Icon = ThemeHelper.FindResource("IconeLegendeTexteBleu") as System.Windows.Media.ImageSource;
			 Foreground = ThemeHelper.FindResource("FontColor28") as System.Windows.Media.SolidColorBrush;
		 }
	}
}
