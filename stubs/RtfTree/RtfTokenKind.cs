// Stand-in for the RTF tree library (NRtfTree: RtfTree, RtfMerger) that the suite carried under
// Lanlavik.Data.Internal.Core and that no package registry serves: the kinds of the elements of an RTF text.
namespace Lanlavik.Data.Internal.Core
{
    internal enum RtfTokenKind
    {
        GroupStart,
        GroupEnd,
        Keyword,
        Symbol,
        Text
    }
}
