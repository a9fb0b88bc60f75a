/*
 * Display-only column variants that each build a small element for a type tooltip, implementing
 * IDisplayDataColumn.PrepareTypeTooltip on top of the extended lookup, rich text and text grid
 * columns. Each returns a new left-aligned element whose text or image source is bound from the
 * column's own binding, so the tooltip shows the same value as the cell. The lookup column
 * switches between an Image and a text block according to its display mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
    public class DisplayDataLookupColumn : ExtendedDataGridLookupColumn, IDisplayDataColumn
    {
        /// <summary>
        /// In image mode the text binding is copied and its converter chain rebuilt so the value
        /// ends as an image source instead of text. In other modes a text block gets a copy of
        /// TextBinding whose converter parameter carries the manager, the text block itself and
        /// this column.
        /// </summary>
        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            if (DisplayMode == LookupDisplayMode.Image)
            {
                Image data = new Image();
                if (TextBinding != null)
                {
                    // Working on a copy leaves TextBinding and its converter untouched for the
                    // cells.
                    Binding textCopyBinding = BindingHelper.GetCopyBinding(TextBinding);

                    MultiValueConverter newConverter = new MultiValueConverter();

                    MultiValueConverter textMultiConverter = textCopyBinding.Converter as MultiValueConverter;
                    if (textMultiConverter != null)
                    {
                        // Each ValueToTextConverter in the chain is replaced by a
                        // ColumnImageSourceConverter in the same position, and every other
                        // converter keeps its order. If the copied converter is not a
                        // MultiValueConverter, the new chain stays empty.
                        foreach (IValueConverter converter in textMultiConverter.ValueConverterList)
                        {
                            if (converter is ValueToTextConverter)
                            {
                                newConverter.AddConverter(new ColumnImageSourceConverter());
                            }
                            else
                            {
                                newConverter.AddConverter(converter);
                            }
                        }
                    }
                    // The rebuilt chain replaces the copy's converter in every case, including the
                    // empty one.
                    textCopyBinding.Converter = newConverter;
                    BindingOperations.SetBinding(data, Image.SourceProperty, textCopyBinding);
                }
                return data;
            }
            else
            {
                ExtendedTextBlock typeTextBlock = new ExtendedTextBlock();
                typeTextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                // The brush comes from an application resource; a missing key gives a null brush,
                // while a value that is not a Brush makes the cast throw.
                typeTextBlock.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["FontColor23"];

                if (TextBinding != null)
                {
                    Binding textCopyBinding = BindingHelper.GetCopyBinding(TextBinding);
                    textCopyBinding.ConverterParameter = new ValueToTextConverterDataObject()
                    {
                        Manager = Manager,
                        UIComponent = typeTextBlock,
                        Column = this
                    };
                    typeTextBlock.SetBinding(TextBlock.TextProperty, textCopyBinding);
                }
                return typeTextBlock;
            }
        }
    }

    public class DisplayDataRichTextColumn : ExtendedDataGridRichTextColumn, IDisplayDataColumn
    {
        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            ExtendedTextBlock typeTextBlock = new ExtendedTextBlock();
            typeTextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            typeTextBlock.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["FontColor23"];
            // Binds with the column's own Binding instance rather than a copy, so the tooltip and
            // the cells share it.
            typeTextBlock.SetBinding(TextBlock.TextProperty, Binding);
            return typeTextBlock;
        }
    }

    public class DisplayDataTextColumn : ExtendedDataGridTextColumn, IDisplayDataColumn
    {
        FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
        {
            ExtendedTextBlock typeTextBlock = new ExtendedTextBlock();
            typeTextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            typeTextBlock.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["FontColor23"];
            // ApplyElementBinding is the text column's own routine for attaching its binding to
            // the given property.
            ApplyElementBinding(typeTextBlock, TextBlock.TextProperty);
            return typeTextBlock;
        }
    }
}
