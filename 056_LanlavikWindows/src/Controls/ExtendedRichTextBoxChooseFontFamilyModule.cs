/*
 * Provides the installed system font family names, sorted by Source, as lookup values. The list is
 * built on first use from Fonts.SystemFontFamilies and cached in the field. Each LoadValues call
 * returns a new copy, so changing the returned list does not change the cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Windows.Controls
{
    internal class ExtendedRichTextBoxChooseFontFamilyModule : UIValueLookupModule<ExtendedRichTextBoxChooseFontFamilyModule, string, LookupParamsEmpty>
    {
        private List<string> _fontFamilyList = null;
        private List<string> FontFamilyList
        {
            get
            {
                if (_fontFamilyList == null)
                {
                    var fontFamilySorted = from fontFamily in Fonts.SystemFontFamilies
                                           orderby fontFamily.Source
                                           select fontFamily.Source;

                    _fontFamilyList = new List<string>(fontFamilySorted);
                }

                return _fontFamilyList;
            }
        }
        protected override IEnumerable<string> LoadValues()
        {
            return new List<string>(FontFamilyList);
        }
    }
}
