/*
 * Range filter over int values whose constructor sets the field type to Time.
 */
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public class TimeFilterParam : SingleValueFilterParam<int>
    {
        public TimeFilterParam()
        {
            base.FieldType = Lanlavik.Data.AdvancedFilter.FieldType.Time;
        }
    }
}
