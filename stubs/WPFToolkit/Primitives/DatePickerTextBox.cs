// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the text part of the date picker. The suite's build of the toolkit made it the
// suite's input box (mask, default properties taken from the bound property), so it derives from
// Lanlavik.Windows.Controls.ExtendedTextBox and types dates.
using Lanlavik.Windows.Controls;

namespace Microsoft.Windows.Controls.Primitives
{
    public class DatePickerTextBox : ExtendedTextBox
    {
        public DatePickerTextBox()
        {
            TextType = TextType.Date;
        }
    }
}
