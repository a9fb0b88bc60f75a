/*
 * Sizes a rich text box to its content: Convert returns the bound FlowDocument's formatted text
 * width, and until that document has loaded it returns 0 and waits for Loaded to refresh the box's
 * Width binding.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls.Internal
{
    public class RichTextBoxWidthConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region Lanlavik.Windows.Controls.RichTextBoxWidthConverter
            FlowDocument doc = (FlowDocument)value;
            // Measuring needs a loaded document, so the Loaded handler runs this conversion again
            // later.
            if (!doc.IsLoaded)
            {
                doc.Loaded += new RoutedEventHandler(doc_Loaded);
                return 0;
            }
            // Adds a 20-pixel margin, so text 180 wide gives 200.
            return ((FlowDocument)value).GetFormattedText().WidthIncludingTrailingWhitespace + 20d;
            #endregion Lanlavik.Windows.Controls.RichTextBoxWidthConverter
        }

        void doc_Loaded(object sender, RoutedEventArgs e)
        {
            FlowDocument doc = (FlowDocument)sender;
            ExtendedRichTextBox rtb = (ExtendedRichTextBox)doc.Parent;
            // The Width binding refresh is queued on the dispatcher at Input priority rather than
            // run inside the Loaded handler.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => 
            {
                var be = System.Windows.Data.BindingOperations.GetBindingExpression(rtb, FrameworkElement.WidthProperty);
                if (be != null)
                    be.UpdateTarget();
            }), System.Windows.Threading.DispatcherPriority.Input, null);    
            // Detaching means a later load of this document does not refresh again.
            doc.Loaded -= new RoutedEventHandler(doc_Loaded);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
