/*
 * Chooses a tooltip template: non-empty strings get a rich or plain text wrap template depending
 * on whether they hold RTF, other items keep the base choice or an appointment template.
 */
using System;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Controls.Internal;
using System.Windows.Markup;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Internal
{
    public class ToolTipTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            #region Lanlavik.Windows.Controls.ToolTipTemplateSelector
            DataTemplate dt = base.SelectTemplate(item, container);
            string text = item as string;
            if (!string.IsNullOrEmpty(text))
            {
                if (RTFHelper.IsRtf(text))
                    dt = ThemeHelper.FindResource("ToolTipRichTextWrapTemplate") as DataTemplate;
                else
                    dt = ThemeHelper.FindResource("ToolTipTextWrapTemplate") as DataTemplate;
            }
            // Reached when no template was found, such as a non-string item the base left
            // unmatched.
            if (dt == null && item != null)
            {
                Type typeItem = item.GetType();
                // Matches on a substring of the type's full name.
                if (typeItem.FullName.Contains("AppointmentItem"))
                    dt = ThemeHelper.FindResource("AppointmentItemTemplate") as DataTemplate;
            }
            #endregion Lanlavik.Windows.Controls.ToolTipTemplateSelector
            return dt;
        }
    }
}
