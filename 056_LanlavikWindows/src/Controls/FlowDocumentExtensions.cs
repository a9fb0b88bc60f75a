/*
 * Builds one FormattedText from a FlowDocument. GetRunsAndParagraphs walks the content in document
 * order and yields each Run and Paragraph. GetText joins the run text and writes a newline for
 * each paragraph, and GetFormattedText starts from that string, then walks the same sequence again
 * to copy each run's font, brush and decorations onto its character range. Both walks must produce
 * identical sequences, or the style ranges drift from the text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using System.Globalization;
using System.Text;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for <see cref="FlowDocument"/>.
    /// </summary>
    public static class FlowDocumentExtensions
    {
        /// <summary>
        /// Gets the formatted text.
        /// </summary>
        /// <param name="doc">The doc.</param>
        public static FormattedText GetFormattedText(this FlowDocument doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException(nameof(doc));
            }

            // The document's own font and foreground are the default for the whole string, and the
            // loop below overrides them run by run.
            var result = new FormattedText(
                    doc.GetText(),
                    CultureInfo.CurrentCulture,
                    doc.FlowDirection,
                    new Typeface(doc.FontFamily, doc.FontStyle, doc.FontWeight, doc.FontStretch),
                    doc.FontSize,
                    doc.Foreground);

            // Offset tracks the character position in the string from GetText, advancing exactly
            // as that string was built.
            var offset = 0;

            //apply runs and paragraphs (new lines)
            foreach (var item in GetRunsAndParagraphs(doc))
            {
                var run = item as Run;

                if (run != null)
                {
                    var len = run.Text.Length;

                    result.SetFontFamily(run.FontFamily, offset, len);
                    result.SetFontStyle(run.FontStyle, offset, len);
                    result.SetFontWeight(run.FontWeight, offset, len);
                    result.SetFontSize(run.FontSize, offset, len);
                    result.SetForegroundBrush(run.Foreground, offset, len);
                    result.SetFontStretch(run.FontStretch, offset, len);
                    result.SetTextDecorations(run.TextDecorations, offset, len);

                    offset += len;
                }
                else
                {
                    // Each paragraph adds a newline before its runs, so it takes a newline's
                    // length. With paragraphs "Ab" and "C" and a two-character newline, the text
                    // is newline+Ab+newline+C, "Ab" starts at 2 and "C" at 6.
                    offset += Environment.NewLine.Length;
                }
            }

            //returns the result
            return result;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="doc">The doc.</param>
        internal static string GetText(this FlowDocument doc)
        {
            StringBuilder builder = new StringBuilder();

            foreach (var item in GetRunsAndParagraphs(doc))
            {
                var run = item as Run;

                builder.Append(run == null ? Environment.NewLine : run.Text);
            }

            return builder.ToString();
        }
       
        /// <summary>
        /// Gets the runs and paragraphs.
        /// </summary>
        /// <param name="doc">The doc.</param>
        private static IEnumerable<TextElement> GetRunsAndParagraphs(FlowDocument doc)
        {
            // Only Run and Paragraph are yielded. Other elements, such as LineBreak, add no
            // characters, while runs nested inside spans are still reached.
            var position = doc.ContentStart;

            // The walk includes ContentEnd itself and also ends when GetNextContextPosition
            // returns null past the end.
            while (position != null && position.CompareTo(doc.ContentEnd) <= 0)
            {
                // Testing only element starts yields each element once rather than again at its
                // closing edge.
                if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementStart)
                {
                    var run = position.GetAdjacentElement(LogicalDirection.Forward) as Run;

                    if (run != null)
                    {
                        yield return run;
                    }
                    else
                    {
                        var para = position.GetAdjacentElement(LogicalDirection.Forward) as Paragraph;

                        if (para != null)
                        {
                            yield return para;
                        }
                    }
                }

                position = position.GetNextContextPosition(LogicalDirection.Forward);
            }
        }
    }
}
