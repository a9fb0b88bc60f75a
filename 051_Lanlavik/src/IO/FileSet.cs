/*
 * Contracts for a file archive keyed by id: a reader that lists, tests, extracts and closes, and a
 * writer that adds, deletes and saves, with a compression level and a settable comment.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Lanlavik.IO
{
    public enum FileSetCompressionLevel
    {
        NotCompressed = 0,
        Normal = 1,
        Fast = 2,
        Maximum = 3
    }

    public enum FileSetMode
    {
        Open = 0,
        Create = 1,
        CreateOrOpen = 2
    }

    public interface IFileSetReader : IDisposable
    {
        Collection<string> Files { get; }

        bool ContainsFile(string id);

        void GetFile(string id, string path);

        void GetFileStream(string id, Stream stream);

        void ExtractAll(string pathDestinationDirectory, bool overrideExistingItemsWithNameConflict = false);

        void Close();

        string Comment { get; }
    }

    public interface IFileSetWriter : IFileSetReader
    {
        FileSetCompressionLevel CompressionLevel { get; set; }

        void AddFile(string id, string path);

        void AddFileStream(string id, Stream contentStream);

        void DeleteFile(string id);

        void Save();

        void SaveSfx(string stubFileName);

        /// <summary>
        /// new hides the reader's get-only Comment with a get/set one; through an IFileSetReader
        /// reference only the getter is visible.
        /// </summary>
        new string Comment { get; set; }
    }
}
