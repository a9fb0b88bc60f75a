/*
 * Caption item whose constructor fills Icon and Foreground from theme resource lookups; a result
 * not of the cast type leaves that property null.
 */
using System.Windows;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class PurpleCaptionItem : CaptionItem
	{
		public PurpleCaptionItem()
		{
			Icon = ThemeHelper.FindResource("IconeLegendeTexteViolet") as System.Windows.Media.ImageSource;
			Foreground = ThemeHelper.FindResource("FontColor29") as System.Windows.Media.SolidColorBrush;
		}
	}
}
