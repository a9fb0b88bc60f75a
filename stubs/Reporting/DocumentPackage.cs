// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.IO;

namespace Lanlavik.Reporting.Data
{
    /// <summary>
    /// Partie d'un document généré, reçue du service de génération.
    /// </summary>
    public class DocumentPackage
    {
        private DocumentPackage(byte[] content)
        {
            Content = content;
        }

        /// <summary>
        /// Octets de la partie.
        /// </summary>
        public byte[] Content { get; private set; }

        /// <summary>
        /// Lit une partie de <paramref name="length"/> octets dans le flux.
        /// </summary>
        public static DocumentPackage FromStream(Stream stream, long length)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            byte[] content = new byte[length];
            int offset = 0;
            while (offset < length)
            {
                int read = stream.Read(content, offset, (int)Math.Min(int.MaxValue, length - offset));
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return new DocumentPackage(content);
        }
    }
}
