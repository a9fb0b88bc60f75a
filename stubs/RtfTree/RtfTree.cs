// Stand-in for the RTF tree library (NRtfTree: RtfTree, RtfMerger) that the suite carried under
// Lanlavik.Data.Internal.Core and that no package registry serves: an RTF document read from its text
// (groups, control words and symbols, plain text) and written back.
using System.Collections.Generic;

namespace Lanlavik.Data.Internal.Core
{
    public class RtfTree
    {
        private List<RtfToken> _tokens = new List<RtfToken>();

        /// <summary>
        /// Lit le document RTF <paramref name="text"/>.
        /// </summary>
        public void LoadRtfText(string text)
        {
            _tokens = RtfToken.Parse(text ?? string.Empty);
        }

        /// <summary>
        /// Texte RTF du document.
        /// </summary>
        public string Rtf
        {
            get { return RtfToken.Write(_tokens); }
        }

        internal List<RtfToken> Tokens
        {
            get { return _tokens; }
            set { _tokens = value; }
        }
    }
}
