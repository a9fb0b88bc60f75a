/*
 * Two grid columns pass CanUserSort through to the base column's own property and supply a type
 * tooltip element. The date column builds a left-aligned text block bound through a copy of its
 * own binding, falling back to the current culture's short date pattern; the hyperlink column
 * returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    public class DisplayDataDatePickerColumn : ExtendedDataGridDatePickerColumn, IDisplayDataColumn
    {
        bool IExtendedDataGridColumn.CanUserSort { get => this.CanUserSort; set => this.CanUserSort = value; }

        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            var resultTextBlock = new ExtendedTextBlock { HorizontalAlignment = HorizontalAlignment.Left, Foreground = (System.Windows.Media.Brush)Application.Current.Resources["FontColor23"] };
            // Only a plain Binding is handled; a null or any other binding type throws
            // NotSupportedException.
            if (!((this.Binding) is System.Windows.Data.Binding b))
            {
                throw new NotSupportedException();
            }
            var copyBinding = BindingHelper.GetCopyBinding(b);
            // ??= keeps any existing StringFormat and fills in the short date pattern only when it
            // is null.
            copyBinding.StringFormat ??= System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            resultTextBlock.SetBinding(TextBlock.TextProperty, copyBinding);
            return resultTextBlock;
        }
    }

    public class DisplayDataHyperLinkColumn : ExtendedDataGridHyperlinkColumn, IDisplayDataColumn
    {
        bool IExtendedDataGridColumn.CanUserSort { get => this.CanUserSort; set => this.CanUserSort = value; }

        #region IDisplayDataColumn Members

        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            return null;
        }

        #endregion
    }
}
