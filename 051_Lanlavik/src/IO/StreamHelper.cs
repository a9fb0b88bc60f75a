using System;
using System.IO;

namespace Lanlavik.IO
{
    /// <summary>
    /// Copies de flux.
    /// </summary>
    public static class StreamHelper
    {
        private const int DefaultBufferSize = 81920;

        /// <summary>
        /// Copie le reste du flux <paramref name="source"/> dans <paramref name="destination"/>.
        /// </summary>
        public static void CopyStream(Stream source, Stream destination)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (destination == null) throw new ArgumentNullException("destination");

            source.CopyTo(destination, DefaultBufferSize);
        }

        /// <summary>
        /// Copie exactement <paramref name="length"/> octets de <paramref name="source"/> dans
        /// <paramref name="destination"/>, par blocs de <paramref name="bufferSize"/> octets.
        /// </summary>
        /// <exception cref="EndOfStreamException">Le flux source se termine avant.</exception>
        public static void CopyStream(Stream source, Stream destination, long length, int bufferSize)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (destination == null) throw new ArgumentNullException("destination");

            byte[] buffer = new byte[Math.Max(1, bufferSize)];
            long remaining = length;
            while (remaining > 0)
            {
                int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining));
                if (read <= 0) throw new EndOfStreamException();
                destination.Write(buffer, 0, read);
                remaining -= read;
            }
        }

        /// <summary>
        /// Lit <paramref name="count"/> octets de <paramref name="source"/> dans
        /// <paramref name="buffer"/> à partir de l'indice <paramref name="offset"/>.
        /// </summary>
        /// <exception cref="EndOfStreamException">Le flux source se termine avant.</exception>
        public static void CopyTo(Stream source, byte[] buffer, int offset, long count)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (buffer == null) throw new ArgumentNullException("buffer");

            long remaining = count;
            int position = offset;
            while (remaining > 0)
            {
                int read = source.Read(buffer, position, (int)Math.Min(Int32.MaxValue, remaining));
                if (read <= 0) throw new EndOfStreamException();
                position += read;
                remaining -= read;
            }
        }

        /// <summary>
        /// Ecrit le reste du flux <paramref name="source"/> dans le fichier <paramref name="cheminFichier"/>.
        /// </summary>
        /// <param name="source">Flux à écrire.</param>
        /// <param name="cheminFichier">Chemin du fichier.</param>
        /// <param name="ecraser">Vrai pour remplacer un fichier existant ; sinon un fichier existant lève une <see cref="IOException"/>.</param>
        public static void ToFile(this Stream source, string cheminFichier, bool ecraser)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (cheminFichier == null) throw new ArgumentNullException("cheminFichier");

            using (FileStream fichier = new FileStream(cheminFichier, ecraser ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
            {
                CopyStream(source, fichier);
            }
        }
    }
}
