/*
 * Lazily yields the reader's lines one at a time, reading one line per step until EndOfStream is
 * reached.
 */
using System.Collections.Generic;

namespace System.IO
{
    public static class StreamReaderExtensions
    {
        public static IEnumerable<string> Lignes(this StreamReader streamReader)
        {
            while (!streamReader.EndOfStream)
            {
                yield return streamReader.ReadLine();
            }
        }
    }
}
