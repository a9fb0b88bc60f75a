// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the toolkit's date picker, on the WPF 4 date picker that it became, with the suite's option
// to hide the button that opens the calendar.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        public static readonly DependencyProperty ShowCalendarButtonProperty =
            DependencyProperty.Register("ShowCalendarButton", typeof(bool), typeof(DatePicker), new FrameworkPropertyMetadata(true, OnShowCalendarButtonChanged));

        /// <summary>Format of the date shown in the text box, in the toolkit's enumeration.</summary>
        public new DatePickerFormat SelectedDateFormat
        {
            get { return (DatePickerFormat)base.SelectedDateFormat; }
            set { base.SelectedDateFormat = (System.Windows.Controls.DatePickerFormat)value; }
        }

        /// <summary>When false, the button that opens the calendar is hidden; the date is typed.</summary>
        public bool ShowCalendarButton
        {
            get { return (bool)GetValue(ShowCalendarButtonProperty); }
            set { SetValue(ShowCalendarButtonProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateCalendarButton();
        }

        private void UpdateCalendarButton()
        {
            var button = GetTemplateChild("PART_Button") as UIElement;
            if (button != null)
                button.Visibility = ShowCalendarButton ? Visibility.Visible : Visibility.Collapsed;
        }

        private static void OnShowCalendarButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DatePicker)d).UpdateCalendarButton();
        }
    }
}
