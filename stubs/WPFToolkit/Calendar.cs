// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the toolkit's calendar, on the WPF 4 calendar that it became, with its display mode in the
// toolkit's enumeration.
namespace Microsoft.Windows.Controls
{
    public class Calendar : System.Windows.Controls.Calendar
    {
        public new CalendarMode DisplayMode
        {
            get { return (CalendarMode)base.DisplayMode; }
            set { base.DisplayMode = (System.Windows.Controls.CalendarMode)value; }
        }
    }
}
