// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls.Primitives), which no package
// registry serves: the toolkit's calendar parts are WPF 4's (CalendarItem, CalendarDayButton...), and
// the toolkit exposed the day buttons of a month view that WPF keeps internal.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public static class CalendarItemExtensions
    {
        /// <summary>Day buttons of the month shown by the calendar part, in display order.</summary>
        public static IEnumerable<CalendarDayButton> GetCalendarDayButtons(this CalendarItem calendarItem)
        {
            return ((IEnumerable<CalendarDayButton>)ToolkitInternals.Call(calendarItem, "GetCalendarDayButtons")).ToList();
        }
    }
}
