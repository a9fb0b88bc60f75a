/*
 * Provides sixteen fixed font sizes, from 8 to 72, as lookup values. The list is created on first
 * use and then cached. Each LoadValues call returns a new copy, so callers cannot change the
 * cached sizes.
 */
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Windows.Controls
{
    internal class ExtendedRichTextBoxChooseFontSizeModule : UIValueLookupModule<ExtendedRichTextBoxChooseFontSizeModule, double, LookupParamsEmpty>
    {
        private List<double> _fontFamilySize = null;
        private List<double> Values
        {
            get
            {
                if (_fontFamilySize == null)
                {
                    _fontFamilySize = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
                }

                return _fontFamilySize;
            }
        }
        protected override IEnumerable<double> LoadValues()
        {
            return new List<double>(Values);
        }
    }
}
