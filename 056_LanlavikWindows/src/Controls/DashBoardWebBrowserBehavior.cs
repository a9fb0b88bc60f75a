/*
 * Attached behavior that sets the HTML shown by a WebBrowser through the HtmlSource property, for
 * instance from a binding. The change callback navigates the browser to the new string. A null or
 * empty value is replaced by a blank styled page whose colors and font size come from theme
 * resources, with ColorToCss turning ARGB brush text into CSS colors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    public static class DashBoardWebBrowserBehavior
    {
        public static readonly DependencyProperty HtmlSourceProperty =
            DependencyProperty.RegisterAttached("HtmlSource", typeof(string), typeof(DashBoardWebBrowserBehavior),
                                                new FrameworkPropertyMetadata(OnHtmlSourceChanged));

        [System.Windows.AttachedPropertyBrowsableForType(typeof(DashBoardWebBrowserBehavior))]
        public static string GetHtmlSource(WebBrowser browser)
        {
            return (string)browser.GetValue(HtmlSourceProperty);
        }

        public static void SetHtmlSource(WebBrowser browser, string value)
        {
            browser.SetValue(HtmlSourceProperty, value);
        }

        /// <summary>
        /// Runs only when the value actually changes, so assigning the same string again does not
        /// reload the page; targets that are not a WebBrowser are ignored.
        /// </summary>
        private static void OnHtmlSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser browser = dependencyObject as WebBrowser;

            if (browser != null)
            {
                string htmlSource = e.NewValue as string;
                if (String.IsNullOrEmpty(htmlSource))
                {
	                // Each resource has a fallback when missing; a solid brush's ToString gives
	                // #AARRGGBB text, trimmed to CSS form, and a size value such as 11 becomes
	                // 11px.
	                string fontColor = ThemeHelper.FindResource("FontColor55") != null
		                                   ? ColorToCss(ThemeHelper.FindResource("FontColor55").ToString())
		                                   : "#6c6b6b";
	                string bgColor = ThemeHelper.FindResource("ColorBrush150") != null
		                                 ? ColorToCss(ThemeHelper.FindResource("ColorBrush150").ToString())
		                                 : string.Empty;
	                string fontSize = ThemeHelper.FindResource("FontSize1") != null
		                                  ? ThemeHelper.FindResource("FontSize1") + "px"
		                                  : "11px";

                    htmlSource =
	                    @"<html><head>" + @"<meta http-equiv=""X-UA-Compatible"" content=""IE=edge"" />" +
	                    @"<meta http-equiv=""Content-Type"" content=""text/html;charset=UTF-8""/>"
	                    + @"<style>html{overflow:auto;}</style>" + @"</head>" + @"<body oncontextmenu=""return false;"" style=""" +
	                    @"font-style:italic; " + "font-family:" + FontHelper.ApplicationFont + @"; " + "color:" + fontColor +
	                    @"; " + "background-color:" + bgColor + "; " + "font-size:" + fontSize + "\">" + String.Empty +
	                    @"</body>" + @"</html>";

                }
                browser.NavigateToString(htmlSource);
            }
        }
        /// <summary>
        /// Drops the alpha byte from a nine-character #AARRGGBB string, so #FF336699 becomes
        /// #336699; any other input, including null or #RRGGBB, is returned unchanged.
        /// </summary>
        public static string ColorToCss(string color)
        {
            if (!string.IsNullOrEmpty(color) && color.StartsWith("#", StringComparison.Ordinal) && color.Length == 9)
            {
                color = "#" + color.Substring(3);
            }
            return color;
        }
    }
}
