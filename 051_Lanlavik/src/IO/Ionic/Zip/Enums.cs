using System;
using System.Runtime.InteropServices;

namespace Lanlavik.IO.Ionic.Zip
{
    /// <summary>
    /// An enum that specifies the source of the ZipEntry.
    /// </summary>
    public enum ZipEntrySource
    {
        // It might seem this enum isn't necessary, because there could be 
        // alternative implementations of ZipEntrySource, which 
        // derive from the base, and specify the 
        // input stream constructors, and then it could cast properly
        // when it needs to call dereference the various Sources.
        // 
        // OTOH, thinkgs would fail if the app tried to write directly
        // to the ZipEntry._Source property - the writer routines would 
        // just bomb when they cast the _Source property value to a type 
        // they are expecting (eg, FileSource).
        // 
        // This way, nobody can set the _Source property directly, external 
        // to the ZipEntry class itself, because there is no "SetSource()" 
        // method, and there is no constructor that takes an "enum 
        // ZipEntrySource". This means the _Source property value is always
        // valid and checkable.  

        /// <summary>
        /// The source is undefined.  This is an error condition.
        /// </summary>
        None,

        /// <summary>
        /// The source is the filesystem. This is the common case.
        /// </summary>
        FileSystem,

        /// <summary>
        /// The source is a stream.  This might be a stream opened on a
        /// file on the filesystem or something else.
        /// </summary>
        Stream,

        /// <summary>
        /// The source is the zip archive itself - happens when the user removes an
        /// entry from a ZipFile.  If the user removes an entry, We need to copy all
        /// the other entries to a new zip archive.  Entries smaller than a certain
        /// size are read into memory before being copied. Entries larger than the
        /// threshold (the threshold is currently set to just 25k) are read in from
        /// the original zip file when the new zip file is saved.  In that case,
        /// after the save, we need to Extract the entire set of entries into memory
        /// as necessary to convert the ZipEntry.ZipFile.InputStream into a standard
        /// filesystem stream.  Perhaps this should be called SaveInProgress.
        /// </summary>
        ZipFile,

        /// <summary>
        /// The source is a callback, to be invoked when reading.
        /// </summary>
        WriteDelegate,

        /// <summary>
        /// When the zip entry is a directory.
        /// </summary>
        JitStream,

        /// <summary>
        /// When the zip content is provided directly by the calling application.
        /// This is the case when the calling app uses ZipOutputStream. 
        /// </summary>
        ZipOutputStream

    }

    /// <summary>
    /// An enum that specifies the type of timestamp available on the ZipEntry.
    /// </summary>
    [Flags()]
    public enum ZipEntryTimestamp
    {
        /// <summary>
        /// No time stamp is available.
        /// </summary>
        None = 0,

        /// <summary>
        /// The DOS time format.  This format has a resolution of 2 seconds
        /// and a range of years.  A ZipEntry can carry a DOS time with 
        /// that resolution. 
        /// </summary>
        DOS = 0x0001,

        /// <summary>
        /// The Windows 32-bit format.  A FAT filesystem's times have 
        /// a resolution of 2 seconds. 
        /// </summary>
        Windows = 0x0002,

        /// <summary>
        /// The Unix 32-bit format.
        /// </summary>
        Unix = 0x0004,

        /// <summary>
        /// The InfoZip version 1 format. This format has a resolution
        /// of 1 second and a range of years, similar to NTFS.
        /// </summary>
        InfoZip1 = 0x0008
    }
    

    /// <summary>
    /// Describes the options for using Compression.
    /// </summary>
    ///
    /// <remarks>
    /// The other options for compression are: use Compression always, or 
    /// use compression only if it makes the resulting file smaller. This enum
    /// describes the first option, that of never using compression 
    /// (storing), or using compression (deflating).
    /// </remarks>
    ///
    /// <seealso cref="Lanlavik.IO.Ionic.Zlib.CompressionLevel"/>
    public enum CompressionMethod
    {
        /// <summary>
        /// No compression is used. Synonymous with 
        /// Storage. <see cref="Lanlavik.IO.Ionic.Zip.CompressionMethod.Deflate"/>.
        /// </summary>
        None = 0,

        /// <summary>
        /// Uses the DEFLATE general purpose bitstream specification. 
        /// </summary>
        Deflate = 0x08
    }



    /// <summary>
    /// A enum to specify the possible encryption algorithms.  
    /// </summary>
    public enum EncryptionAlgorithm
    {
        /// <summary>
        /// No encryption at all.
        /// </summary>
        None = 0,

        /// <summary>
        /// Traditional or Classic pkzip encryption. 
        /// </summary>
        PkzipWeak = 1,

        /// <summary>
        /// Indicates a proprietary or unknown encryption algorithm.
        /// </summary>
        Unsupported = 4
    }


    /// <summary>
    /// Options for using ZIP64 extensions when saving zip archives.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// Designed many years ago, the original Zip format has 
    /// some size limitations.  A Zip file, containing entries with
    /// uncompressed file sizes greater than 0xFFFFFFFF, 
    /// or a Zip file with greater than 0xFFFE (65534) entries, or 
    /// an archive with a size exceeding 0xFFFFFFFF, will not be 
    /// compatible with older zip tools or libraries.  If you use the
    /// Zip64 extensions when creating a Zip file, older tools won't 
    /// be able to read the zip file. Given these limitations, the
    /// default behavior of the DotNetZip library is to use the Zip64 
    /// extensions only when required, as determined at the time the 
    /// Zip file is saved, and only on a per-entry basis.  You may
    /// wish to explicitly force the library to use Zip64 extensions
    /// in all cases. If you do this, then all zip files you create
    /// will not be readable by some older zip tools and libraries.
    /// If you do not wish this to be the case, you can also set 
    /// Zip64 to Never, in which case zip64 extensions are never 
    /// used, even when they are required to create a zip archive.
    /// If you use "Never" and build a zip archive that 
    /// exceeds 0xFFFFFFFF in size, the attempt to save will result in 
    /// a System.Exception being thrown.
    /// </para>
    /// <para>
    /// Zip64 extensions have been in the zip spec since 2001, but are not 
    /// broadly supported by tools and libraries. As of 2013, Zip64 extensions
    /// are very widely supported and in fact necessary for very large files. 
    /// You should be aware that PKZIP for Java does not 
    /// support zip64. Some Windows shell extensions do not support Zip64. The 
    /// Windows Explorer in Windows XP or later supports Zip64. Mac OSX Archive Utility normally 
    /// supports Zip64, but does not support Zip64 if the filename contains a 
    /// unicode (non-ASCII) character.
    /// </para>
    /// <para>
    /// In case you wish to determine whether a file read or written with 
    /// DotNetZip uses zip64, you can check 
    /// <see cref="Lanlavik.IO.Ionic.Zip.ZipEntry.OutputUsedZip64"/> after reading or writing the 
    /// ZIP file.  The ZipEntry class also has the <see cref="Lanlavik.IO.Ionic.Zip.ZipEntry.RequiresZip64"/> 
    /// property you can use to determine whether zip64 will be required to write an 
    /// entry. You may wish this information when creating zip archives with entries
    /// that will eventually be fed into some other application, one that may not 
    /// support Zip64.
    /// </para>
    /// <para>
    /// For more detail, see the PKWare APPNOTE.TXT used by the DotNetZip library, that describes 
    /// the Zip64 format.  The APPNOTE includes all the details you need to properly
    /// construct Zip archives, with or without Zip64.
    /// </para>
    /// </remarks>
    /// 
    ///
    /// <example>
    /// 
    /// This example shows how to create a zip file that uses Zip64 extensions.
    /// 
    /// <code>
    /// using (var zip = new Lanlavik.IO.Ionic.Zip.ZipFile())
    /// {
    ///     zip.UseZip64WhenSaving = Zip64Option.Always;
    ///     zip.AddFile("MyFile.bin");
    ///     zip.AddFile("Descargar.pdf");
    ///     zip.AddFile("FlSTUFF.AVI");
    ///     zip.Save("Backup.zip");
    /// }
    /// 
    /// </code>
    /// 
    /// <code lang="VB">
    /// Using zip As New Lanlavik.IO.Ionic.Zip.ZipFile
    ///   zip.UseZip64WhenSaving = Zip64Option.Always
    ///   zip.AddFile("MyFile.bin")
    ///   zip.AddFile("Descargar.pdf")
    ///   zip.AddFile("Flstuff.avi")
    ///   zip.Save("Backup.zip")
    /// End Using
    /// </code>
    ///
    /// </example>
    /// 
    public enum Zip64Option
    {
        /// <summary>
        /// Always use Zip64 extensions when writing zip archives.
        /// </summary>
        Always = 2,

        /// <summary>
        /// Synonym for Never.  The default behavior for the DotNetZip library is 
        /// to "use zip64 as necessary", in which case it was named "AsNecessary".
        /// However there was a change in v1.9 ot unify ZipOutputStream with ZipFile, 
        /// and in that case we changed Zip64.Default to ZIp64.Never), and we retained 
        /// the oldname AsNecessary, for backwards compatibility, as a synonym for Default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Do not use ZIP64 extensions when writing zip archives. 
        /// On attempt to write a ZIP archive that requires ZIP64 extensions,
        /// when this value is set, the library will throw an exception when writing
        /// the zip archive. 
        /// </summary>
        Never = 0,


        /// <summary>
        /// Use ZIP64 extensions only as necessary.
        /// </summary>
        AsNecessary = 1
    }



    /// <summary>
    /// An enum that provides the various options when an error occurs during zip extraction.
    /// </summary>
    public enum ZipErrorAction
    {
        /// <summary>
        /// Throw an exception when an error occurs during zip extraction. 
        /// This is the default behavior: An exception is thrown if there 
        /// is an error extracting an entry.
        /// </summary>
        Throw = 0,

        /// <summary>
        /// When an error occurs during extraction of a particular entry, 
        /// skip that entry and continue extracting the rest. 
        /// </summary>
        Skip = 1,

        /// <summary>
        /// When an error occurs during extraction of a particular entry, 
        /// retry. <see 
        /// cref="Lanlavik.IO.Ionic.Zip.ZipFile.ZipError"/> for 
        /// example.  If the error condition persists, the library will throw
        /// an exception.
        /// </summary>
        Retry = 2,

        /// <summary>
        /// Invoke an event handler.  If this value is specified, a handler must be 
        /// set for the <see 
        /// cref="Lanlavik.IO.Ionic.Zip.ZipFile.ZipError"/> event.
        /// </summary>
        InvokeErrorEvent = 3
    }


    /// <summary>
    /// An enum that specifies the circumstances in which the library should
    /// overwrite existing entries in the zip archive when adding entries that 
    /// use the same filename as an existing entry in the archive.
    /// </summary>
    ///
    /// <example>
    /// In this example, an existing zipfile is opened, and all entries in the zip
    /// are re-saved to a new zip file.  During the save, entries for which
    /// there's newer version available on disk, those entries are updated.  For
    /// entries where the information on disk is older than what's in the zip
    /// file, those entries are NOT updated.  The final .zip file contains the
    /// same data as the first, except perhaps for new and updated items.
    ///
    /// <code>
    /// var dirToZip = "fodder";
    /// var zipFileToCreate = "archive1.zip";
    /// using (var zip = new Lanlavik.IO.Ionic.Zip.ZipFile())
    /// {
    ///     // first, add the directory to the zip archive:
    ///     e = zip.AddDirectory(dirToZip);
    ///     
    ///     // Now, re-save to a different file and
    ///     // update only those entries for which the file is newer.
    ///     zip.Save(zipFileToCreate + ".new", 
    ///              Lanlavik.IO.Ionic.Zip.AddOrUpdateAction.AddOrUpdate);
    /// }
    ///
    /// </code>
    /// 
    /// <code lang="VB">
    /// ' In this example, an existing zipfile is opened, and all entries in the
    /// ' zip are re-saved to a new zip file.  During the save, entries for which
    /// ' there's newer version available on disk, those entries are updated.  For
    /// ' entries where the information on disk is older than what's in the zip
    /// ' file, those entries are NOT updated.  The final .zip file contains the
    /// ' same data as the first, except perhaps for new and updated items.
    /// '
    /// Dim dirToZip As String = "fodder"
    /// Dim zipFileToCreate As String = "archive1.zip"
    /// Using zip As New Lanlavik.IO.Ionic.Zip.ZipFile
    ///     e = zip.AddDirectory(dirToZip)
    ///     zip.Save(zipFileToCreate &amp; ".new", Lanlavik.IO.Ionic.Zip.AddOrUpdateAction.AddOrUpdate)
    /// End Using
    /// </code>
    /// </example>
    /// 
    internal enum AddOrUpdateAction
    {
        /// <summary>
        /// Specifies that the 
        /// Add method should overwrite any existing entry for the
        /// filename in the zip archive. 
        /// </summary>
        AddOnly,

        /// <summary>
        /// Specifies that the Add method should always overwrite 
        /// an existing entry for the filename in the zip archive,
        /// when adding. This is the default behavior.
        /// </summary>
        AddOrUpdate
    }


    /// <summary>
    ///   An enum that provides the options when an zip is extracted, and an
    ///   existing file or directory of the same name is present on the
    ///   filesystem.
    /// </summary>
    public enum ExtractExistingFileAction
    {
        /// <summary>
        ///   Throw an exception when extracting an entry would overwrite an existing file.
        /// </summary>
        /// 
        /// <remarks>
        ///   This exception is thrown when <see cref="ZipFile.ExtractAll(string)" />,
        ///   <see cref="ZipFile.ExtractAll(string, ExtractExistingFileAction)" />, or 
        ///   <see cref="ZipEntry.Extract()" /> are called and <see
        ///   cref="ExtractExistingFile"/> is set to <c>Throw</c>.
        ///
        ///   If you attempt to extract an entry that is a directory, and a file
        ///   with the same name already exists, the same exception is thrown. 
        /// </remarks>
        Throw,

        /// <summary>
        /// When extracting an entry would overwrite an existing file, simply overwrite the file.
        /// </summary>
        OverwriteSilently,

        /// <summary>
        ///   When extracting an entry would overwrite an existing file, don't overwrite the
        ///   file, silently continue extracting the rest of the archive.
        /// </summary>
        DoNotOverwrite,

        /// <summary>
        /// When extracting an entry would overwrite an existing file,
        /// invoke the <see cref="ZipFile.ExtractProgress" /> event, specifying
        /// <see cref="ZipProgressEventType.Extracting_ExtractEntryWouldOverwrite"/>
        /// as the event type. 
        /// </summary>
        ///
        /// <remarks>
        /// <para>
        /// Within the event handler, the application can set the <see
        /// cref="ZipEntry.ExtractExistingFile"/> property on the action argument, to
        /// indicate the desired behavior for the extraction.  An application may wish to
        /// do this if there is a way to resolve the conflict between the existing file
        /// and the entry to extract.  For example, the application might be able to
        /// compare the version attributes of the entry and the existing file, to determine
        /// if the entry is newer. If so, New entry is newer, it can prompt the user for
        /// confirmation to overwrite.  An application can also check for the existence of
        /// an accompanying file with extension .txt, and read the contents for advice on
        /// what to do when extracting entries.
        /// </para>
        ///
        /// <para>
        /// If you do not set <see cref="ZipEntry.ExtractExistingFile"/> within the
        /// event handler, the extraction proceeds as if <see
        /// cref="DoNotOverwrite"/> had been set: the file on disk is kept and the
        /// entry is not extracted.
        /// </para>
        ///
        /// <para>
        /// The value you set in the <see cref="ZipEntry.ExtractExistingFile"/> applies
        /// only to that one entry in the context of the one extraction call, and you
        /// will set it for each entry for which the event is raised.
        /// </para>
        /// </remarks>
        InvokeExtractProgressEvent,
    }
}
