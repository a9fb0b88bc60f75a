/*
 * Wraps a System.IO.Compression zip archive as a named file set that can be listed, extracted,
 * added to and deleted from, and adds an archive comment by reading and patching the
 * end-of-central-directory record directly in the underlying stream. Only the path-with-mode
 * constructor allows writing; the two others open the archive read-only. Changes stay in the
 * ZipArchive until Save or Dispose. Save disposes the archive so it writes itself to the stream,
 * then patches the comment, then reopens the archive on the same stream. All three places that
 * open the ZipArchive pass leaveOpen, so this cycle can reuse the stream.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Lanlavik.IO.ZipFileMs
{
    /// <summary>
    /// Ensemble de fichiers rangé dans une archive zip (System.IO.Compression). Le commentaire de
    /// l'archive, que ZipArchive ne gère pas, est lu et écrit dans l'enregistrement de fin du
    /// répertoire central.
    /// </summary>
    internal sealed class ZipFileSet : IFileSetWriter
    {
        /// <summary>
        /// Signature of the zip end-of-central-directory record, compared as a 32-bit value read
        /// from the stream.
        /// </summary>
        private const uint EndOfCentralDirectorySignature = 0x06054b50;
        /// <summary>
        /// Fixed size of that record without its comment; the comment length sits in its last two
        /// bytes, and the comment bytes follow the record.
        /// </summary>
        private const int EndOfCentralDirectorySize = 22;
        private static readonly Encoding CommentEncoding = Encoding.UTF8;

        private readonly string _path;
        private readonly Stream _stream;
        /// <summary>
        /// True for the two path constructors, so Dispose closes the file; a stream passed in by
        /// the caller is left open.
        /// </summary>
        private readonly bool _ownsStream;
        /// <summary>
        /// Set only by the path-with-mode constructor; every other instance rejects changes through
        /// EnsureWritable.
        /// </summary>
        private readonly bool _writable;
        private ZipArchive _archive;
        private string _comment;
        /// <summary>
        /// Set by the Comment setter, even when the value is unchanged, and cleared only after a
        /// successful patch in Save; Dispose saves when it is set.
        /// </summary>
        private bool _commentChanged;

        /// <summary>
        /// Ouvre ou crée l'archive <paramref name="path"/>.
        /// </summary>
        public ZipFileSet(string path, FileSetMode mode, FileSetCompressionLevel compressionLevel)
        {
            if (String.IsNullOrEmpty(path)) throw new ArgumentNullException("path");
            _path = path;
            _writable = true;
            CompressionLevel = compressionLevel;

            // Open needs an existing file, Create creates or truncates, and any other mode opens
            // or creates.
            FileMode fileMode = mode == FileSetMode.Open ? FileMode.Open
                : mode == FileSetMode.Create ? FileMode.Create
                : FileMode.OpenOrCreate;
            _stream = new FileStream(path, fileMode, FileAccess.ReadWrite, FileShare.None);
            _ownsStream = true;
            // Read before ZipArchive takes the stream; for a new or empty file the search fails
            // and the comment stays null.
            _comment = ReadComment(_stream);
            _archive = new ZipArchive(_stream, ZipArchiveMode.Update, true);
        }

        /// <summary>
        /// Ouvre en lecture l'archive contenue dans <paramref name="stream"/>.
        /// </summary>
        public ZipFileSet(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            _stream = stream;
            // A stream that cannot seek has no readable comment; for a seekable one the search
            // moves the position, so it is reset to 0 before ZipArchive reads.
            _comment = stream.CanSeek ? ReadComment(stream) : null;
            if (stream.CanSeek) stream.Position = 0;
            _archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
        }

        /// <summary>
        /// Ouvre en lecture l'archive <paramref name="path"/>.
        /// </summary>
        public ZipFileSet(string path)
            : this(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            // Set after the chained constructor has opened the stream and read the comment;
            // _writable stays false, so this instance is read-only.
            _path = path;
            _ownsStream = true;
        }

        public FileSetCompressionLevel CompressionLevel { get; set; }

        public Collection<string> Files
        {
            get
            {
                Collection<string> files = new Collection<string>();
                foreach (ZipArchiveEntry entry in Archive.Entries)
                {
                    // Directory entries are left out, so the list holds only file names as stored
                    // in the archive, with forward slashes.
                    if (!IsDirectory(entry)) files.Add(entry.FullName);
                }
                return files;
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                _commentChanged = true;
            }
        }

        private ZipArchive Archive
        {
            get
            {
                // After Dispose, or when Save did not get as far as reopening, every member that
                // goes through this property throws.
                if (_archive == null) throw new ObjectDisposedException(GetType().Name);
                return _archive;
            }
        }

        public bool ContainsFile(string id)
        {
            return FindEntry(id) != null;
        }

        public void GetFile(string id, string path)
        {
            ZipArchiveEntry entry = GetEntry(id);
            // The parent directory of the target is created first, and ExtractToFile then
            // overwrites any existing file.
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!String.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
            entry.ExtractToFile(path, true);
        }

        public void GetFileStream(string id, Stream stream)
        {
            using (Stream content = GetEntry(id).Open())
            {
                // The entry is written at the current position of the caller's stream, which stays
                // open.
                content.CopyTo(stream);
            }
        }

        public void ExtractAll(string pathDestinationDirectory, bool overrideExistingItemsWithNameConflict = false)
        {
            string root = Path.GetFullPath(pathDestinationDirectory);
            Directory.CreateDirectory(root);
            foreach (ZipArchiveEntry entry in Archive.Entries)
            {
                // Each entry name is resolved against the root; a name such as "../x.txt" resolves
                // outside it.
                string target = Path.GetFullPath(Path.Combine(root, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
                // A trailing separator is added to the root before the prefix test, so a root
                // "out" does not accept a target in a sibling directory "outer".
                if (!target.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    throw new IOException(String.Format("L'élément {0} sort du répertoire d'extraction.", entry.FullName));
                }
                if (IsDirectory(entry))
                {
                    Directory.CreateDirectory(target);
                    continue;
                }
                // An existing file is kept unless overriding is requested; directory entries are
                // still created.
                if (File.Exists(target) && !overrideExistingItemsWithNameConflict) continue;

                Directory.CreateDirectory(Path.GetDirectoryName(target));
                entry.ExtractToFile(target, true);
            }
        }

        public void AddFile(string id, string path)
        {
            EnsureWritable();
            // Removing any entry with the same name first keeps one entry per name, since
            // ZipArchive.CreateEntry accepts duplicate names.
            DeleteFile(id);
            Archive.CreateEntryFromFile(path, id, ToCompressionLevel(CompressionLevel));
        }

        public void AddFileStream(string id, Stream contentStream)
        {
            EnsureWritable();
            DeleteFile(id);
            ZipArchiveEntry entry = Archive.CreateEntry(id, ToCompressionLevel(CompressionLevel));
            using (Stream content = entry.Open())
            {
                // Content is copied from the current position of contentStream to its end.
                contentStream.CopyTo(content);
            }
        }

        public void DeleteFile(string id)
        {
            EnsureWritable();
            // A missing entry is ignored, so AddFile and AddFileStream can call this for new
            // names.
            ZipArchiveEntry entry = FindEntry(id);
            if (entry != null) entry.Delete();
        }

        /// <summary>
        /// Écrit l'archive (et son commentaire) ; l'ensemble reste ouvert pour la suite.
        /// </summary>
        public void Save()
        {
            EnsureWritable();
            // Disposing the archive writes the entries, the central directory and the end record
            // to the stream, so the comment can only be patched after this.
            _archive.Dispose();
            _archive = null;
            if (_commentChanged)
            {
                // On failure, _commentChanged stays set and _archive stays null, and the
                // IOException names the step of the search or write that failed.
                FileSetCommentError error = WriteComment(_stream, _comment);
                if (error != FileSetCommentError.None)
                {
                    throw new IOException(String.Format("Le commentaire de l'ensemble de fichiers n'a pas pu être écrit ({0}).", error));
                }
                _commentChanged = false;
            }
            _stream.Flush();
            // The archive is reopened from the start of the same stream, so the set stays usable
            // after saving.
            _stream.Position = 0;
            _archive = new ZipArchive(_stream, ZipArchiveMode.Update, true);
        }

        /// <summary>
        /// Écrit l'archive précédée du programme <paramref name="stubFileName"/>, qui l'extrait à
        /// son lancement, dans un fichier exécutable à côté de l'archive.
        /// </summary>
        public void SaveSfx(string stubFileName)
        {
            Save();
            // The executable goes next to the archive under the same name, for example "set.zip"
            // gives "set.exe"; an existing file there is replaced.
            string target = Path.ChangeExtension(_path, ".exe");
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                using (FileStream stub = new FileStream(stubFileName, FileMode.Open, FileAccess.Read))
                {
                    stub.CopyTo(output);
                }
                // The archive stream's position is restored after the copy, leaving the stream
                // where Save left it.
                long position = _stream.Position;
                _stream.Position = 0;
                _stream.CopyTo(output);
                _stream.Position = position;
            }
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (_archive != null)
            {
                // Disposing the archive writes pending entry changes. Save is called only when the
                // comment also needs patching; it reopens the archive, which is then disposed on
                // the next line.
                if (_writable && _commentChanged)
                {
                    Save();
                }
                _archive.Dispose();
                _archive = null;
            }
            // The stream is closed only when one of the path constructors opened it.
            if (_ownsStream)
            {
                _stream.Dispose();
            }
        }

        private void EnsureWritable()
        {
            if (!_writable) throw new NotSupportedException("L'ensemble de fichiers est ouvert en lecture seule.");
        }

        private ZipArchiveEntry FindEntry(string id)
        {
            ZipArchiveEntry entry = Archive.GetEntry(id);
            // A name given with backslashes is tried again with forward slashes, for example
            // "docs\a.txt" finds "docs/a.txt".
            if (entry == null && id != null) entry = Archive.GetEntry(id.Replace('\\', '/'));
            return entry;
        }

        private ZipArchiveEntry GetEntry(string id)
        {
            ZipArchiveEntry entry = FindEntry(id);
            if (entry == null) throw new FileNotFoundException(String.Format("L'ensemble de fichiers ne contient pas {0}.", id), id);
            return entry;
        }

        private static bool IsDirectory(ZipArchiveEntry entry)
        {
            // An entry counts as a directory only when its name ends with "/" and it holds no
            // bytes.
            return entry.FullName.EndsWith("/", StringComparison.Ordinal) && entry.Length == 0;
        }

        private static CompressionLevel ToCompressionLevel(FileSetCompressionLevel level)
        {
            switch (level)
            {
                case FileSetCompressionLevel.NotCompressed:
                    return System.IO.Compression.CompressionLevel.NoCompression;
                case FileSetCompressionLevel.Fast:
                    return System.IO.Compression.CompressionLevel.Fastest;
                // Every level other than the two mapped above gives Optimal.
                default:
                    return System.IO.Compression.CompressionLevel.Optimal;
            }
        }

        /// <summary>
        /// Position de l'enregistrement de fin du répertoire central, -1 s'il n'est pas trouvé.
        /// </summary>
        private static long FindEndOfCentralDirectory(Stream stream, out FileSetCommentError error)
        {
            error = FileSetCommentError.None;
            // A stream that cannot seek, or is shorter than the record, gets an error code instead
            // of a position.
            if (!stream.CanSeek) { error = FileSetCommentError.CannotSeek; return -1; }
            if (stream.Length < EndOfCentralDirectorySize) { error = FileSetCommentError.StreamVoid; return -1; }

            // A comment is at most 65535 bytes, so the record starts no earlier than that many
            // bytes plus its own size from the end. For a 100000-byte file the scan runs from
            // 99978 down to 34443, one byte at a time.
            long lowest = Math.Max(0, stream.Length - EndOfCentralDirectorySize - UInt16.MaxValue);
            byte[] signature = new byte[4];
            for (long position = stream.Length - EndOfCentralDirectorySize; position >= lowest; position--)
            {
                stream.Position = position;
                // A short read ends the search with an error instead of trying lower positions.
                if (stream.Read(signature, 0, 4) != 4) { error = FileSetCommentError.ReadingUncomplet; return -1; }
                if (BitConverter.ToUInt32(signature, 0) == EndOfCentralDirectorySignature) return position;
            }
            // No signature in the whole range gives StructNotFund.
            error = FileSetCommentError.StructNotFund;
            return -1;
        }

        private static string ReadComment(Stream stream)
        {
            FileSetCommentError error;
            long position = FindEndOfCentralDirectory(stream, out error);
            if (position < 0) return null;

            byte[] lengthBytes = new byte[2];
            // The comment length is read from the record's last two bytes, which leaves the stream
            // just past the record, where the comment starts.
            stream.Position = position + EndOfCentralDirectorySize - 2;
            if (stream.Read(lengthBytes, 0, 2) != 2) return null;
            int length = BitConverter.ToUInt16(lengthBytes, 0);
            if (length == 0) return String.Empty;

            byte[] comment = new byte[length];
            int read = stream.Read(comment, 0, length);
            // If the stream ends early, only the bytes actually read are decoded.
            return CommentEncoding.GetString(comment, 0, read);
        }

        private static FileSetCommentError WriteComment(Stream stream, string comment)
        {
            FileSetCommentError error;
            long position = FindEndOfCentralDirectory(stream, out error);
            if (position < 0) return error;

            // A null comment is written as an empty one.
            byte[] bytes = CommentEncoding.GetBytes(comment ?? String.Empty);
            // A comment longer than the 16-bit length field can hold is refused before the stream
            // is changed.
            if (bytes.Length > UInt16.MaxValue) return FileSetCommentError.WritingUncomplet;

            stream.Position = position + EndOfCentralDirectorySize - 2;
            stream.Write(BitConverter.GetBytes((ushort)bytes.Length), 0, 2);
            stream.Write(bytes, 0, bytes.Length);
            // Truncating at the end of the new comment removes the tail of a longer old comment;
            // replacing 10 comment bytes with 3 shortens the file by 7 bytes.
            stream.SetLength(stream.Position);
            return FileSetCommentError.None;
        }
    }
}
