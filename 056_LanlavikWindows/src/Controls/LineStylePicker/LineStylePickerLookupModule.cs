/*
 * Supplies the LineStyle values for a lookup, listing None first, then Solid, then every other
 * enum value in declaration order.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls.LineStylePicker
{
    public class LineStylePickerLookupModule : EnumLookupModule<LineStylePickerLookupModule, LineStyle>
    {
        private List<LineStyle> _lineStyles;

        protected override IEnumerable<LineStyle> LoadValues()
        {
            // The list is built on the first call and cached, so later calls return the same list
            // instance.
            if (_lineStyles == null)
            {
                _lineStyles = new List<LineStyle>();
                _lineStyles.Add(LineStyle.None);
                _lineStyles.Add(LineStyle.Solid);
                // None and Solid are skipped here because they were already added, so each value
                // appears once.
                foreach (LineStyle l in Enum.GetValues(typeof(LineStyle)))
                    if (l != LineStyle.None && l != LineStyle.Solid)
                        _lineStyles.Add(l);
            }

            return _lineStyles;
        }
    }
}
