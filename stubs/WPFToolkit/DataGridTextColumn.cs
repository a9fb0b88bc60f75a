// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: a column of text cells, shown in a TextBlock and edited in a TextBox.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    public class DataGridTextColumn : DataGridBoundColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // The margin here, and the editor's border and padding, are local values rather than
            // the toolkit's default-style setters, so ElementStyle and EditingElementStyle cannot
            // override them.
            var textBlock = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            ApplyStyle(textBlock, ElementStyle);
            ApplyBinding(textBlock, TextBlock.TextProperty);
            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var textBox = new TextBox { BorderThickness = new Thickness(0), Padding = new Thickness(0) };
            ApplyStyle(textBox, EditingElementStyle);
            ApplyBinding(textBox, TextBox.TextProperty);
            return textBox;
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var textBox = editingElement as TextBox;
            if (textBox == null)
                return null;
            textBox.Focus();
            string originalValue = textBox.Text;
            var textArgs = editingEventArgs as TextCompositionEventArgs;
            if (textArgs != null)
            {
                // The key that started the edit replaces the text, as typing over a selected cell does.
                textBox.Text = textArgs.Text;
                textBox.Select(textArgs.Text.Length, 0);
            }
            else
            {
                // This selects all even when a click started the edit, where the toolkit puts the
                // caret at the click.
                textBox.SelectAll();
            }
            return originalValue;
        }

        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            var textBox = editingElement as TextBox;
            if (textBox != null)
                textBox.Text = uneditedValue as string;
        }

        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            var textBox = editingElement as TextBox;
            if (textBox == null)
                return true;
            var expression = textBox.GetBindingExpression(TextBox.TextProperty);
            if (expression != null)
            {
                expression.UpdateSource();
                return !expression.HasError;
            }
            return true;
        }
    }
}
