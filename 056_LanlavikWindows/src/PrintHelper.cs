/*
 * Prints plain text with a 12-point Arial font through a PrintDocument, after the user confirms a
 * print dialog. The PrintPage handler rewraps the text by inserting '\n' wherever an 80-character
 * window holds no line break, and it counts lines as it goes. When the count exceeds what fits in
 * the margin height, it cuts the text, keeps the rest in a captured variable for the next page and
 * sets HasMorePages.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Helper for dong Print action
    /// </summary>
    public static class PrintHelper
    {
        private static readonly Font _font = new Font("Arial", 12);
        /// <summary>
        /// Wrap width in characters; the line count depends on this value and not on measured text
        /// width.
        /// </summary>
        private const int _CharPerLines = 80;

        private const char _NewLineChar = '\n';
        private const string _NewLineString = "\n";

        /// <summary>
        /// Print text in parameter
        /// </summary>
        /// <param name="text"></param>
        public static void PrintText(string text)
        {
            // The public entry point always passes false, so the dialog is shown and printing
            // starts only on OK.
            PrintText(text, false);
        }

        private static void PrintText(string text, bool printWithoutPrompt)
        {
            var printDoc = new PrintDocument();

            PrintDialog printDialog = null;
            if (!printWithoutPrompt)
            {
                printDialog = new PrintDialog { Document = printDoc };
            }

            // These variables are captured by the handler and persist between pages, which carries
            // the leftover text to the next page.
            var textToPrint = string.Empty;
            var remainingTextToPrint = string.Empty;
            // print page event
            printDoc.PrintPage += delegate (object s, PrintPageEventArgs ev)
            {
                // Lines that fit on a page are the margin height divided by the font's line height
                // on this Graphics. The result is a float and is compared to the integer count.
                var lines = ev.MarginBounds.Height / _font.GetHeight(ev.Graphics);

                // An empty remainder means a first page, so the whole text is used.
                if (string.IsNullOrEmpty(remainingTextToPrint))
                {
                    textToPrint = text;
                    remainingTextToPrint = text;
                }
                else
                {
                    textToPrint = remainingTextToPrint;
                }

                int searchIndex = _CharPerLines;
                int nbLines = 1;
                while (searchIndex < textToPrint.Length)
                {
                    // Each pass checks the 80 characters before searchIndex. For 200 characters
                    // with no breaks, breaks go in at 80 and 161, and the loop stops at 242 with 3
                    // lines.
                    if (!textToPrint.Substring(searchIndex - _CharPerLines, _CharPerLines).Contains(_NewLineChar))
                    {
                        textToPrint = textToPrint.Insert(searchIndex, _NewLineString);
                        nbLines++;
                        // This steps past the inserted '\n' so the next window starts after it.
                        searchIndex++;
                    }
                    else
                    {
                        // A window that already contains breaks adds one line for each '\n' in it.
                        nbLines += textToPrint.Substring(searchIndex - _CharPerLines, _CharPerLines).Split(_NewLineChar).Length - 1;
                    }
                    searchIndex += _CharPerLines;
                    // tres hackish car on ne sait pas recuperer le nombre de lignes effectivement imprimées sur la page
                    if (nbLines > lines )
                    {
                        // The cut point is 80 back from searchIndex plus the line count, capped at
                        // the text length. Everything after the cut goes to the next page.
                        var splitIndex = System.Math.Min(searchIndex - _CharPerLines + nbLines, textToPrint.Length);
                        remainingTextToPrint = textToPrint.Substring(splitIndex);
                        textToPrint = textToPrint.Substring(0, splitIndex);
                        ev.HasMorePages = remainingTextToPrint.Length > 0;
                    }
                }
                // The page text is drawn from point (20,20), not from the margin bounds.
                ev.Graphics.DrawString(textToPrint, _font, Brushes.Black, 20, 20);
            };

            // print
            if (printDialog == null || (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                printDoc.Print();
        }
    }
}
