namespace Lanlavik.IO.Ionic.Zip
{
    /// <summary>
    /// Specifies whether the ZipFile class will use Unicode, and under what 
    /// conditions, when writing out files in the zip archive.
    /// </summary>
    /// <remarks>
    /// <para>
    /// By itself, the ZIP specification apparently does not allow for Unicode
    /// characters in entries within zip archives.  Starting with version 6.3 of
    /// PKWARE's WinZip product, WinZip began writing zip files with a new 
    /// extra field that allows for unicode characters in entries.  Of course,
    /// when WinZip reads that zip file, it looks for the extra field, and 
    /// decodes the entryname if present. 
    /// </para>
    /// <para>
    /// DotNetZip offers similar unicode functionality, in ZipFile and 
    /// ZipOutputStream classes.  When using one of those classes to create a 
    /// zip archive, you can use this property to specify whether to use 
    /// Unicode, when necessary.  By default, DotNetZip will not use unicode 
    /// when it is not necessary, or, when writing out zip file using the 
    /// original zip specification. 
    /// </para>
    /// <para>
    /// If you must use Unicode, but you want to be sure that the resulting 
    /// zip archive is readable by an older program that those that adhere to 
    /// current zip specification, then you should use 
    /// <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/>.  This will 
    /// produce a zip archive that appears invalid to WinZip prior to v6.3 - 
    /// in fact, DotNetZip and Java SDK also read it as invalid.  
    /// </para>
    /// <para>
    /// Using <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/> as the value of this property 
    /// always writes out zip archives that lead to "Unexpected End-of-File" 
    /// or other similar error messages when read by WinZip 6.2 or WinZip 7.0 
    /// prior to the recently released v7.0 SR-1. The interesting thing is 
    /// that using <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/> as the value of this 
    /// property always produces a valid archive per the original PKWare Zip 
    /// specification, meaning that DotNetZip-based apps can read the zip 
    /// files. It's only the interaction with WinZip 6.x/7.0-pre that is 
    /// problematic. If you get an "Unexpected EOF" message when using 
    /// <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/>, check the version of WinZip you 
    /// are using.
    /// </para>
    /// <para>
    /// See also : <see cref="Lanlavik.IO.Ionic.Zip.ZipFile.UseUnicodeAsNecessary"/>.
    /// </para>
    /// </remarks>
    public enum ZipOption
    {
        /// <summary>
        /// Using this value indicates to the application to never use 
        /// Unicode to encode filenames or comments. This is the default 
        /// behavior.  When there is any entry in the archive for which 
        /// encoding is necessary, the ZipFile instance will throw an 
        /// exception, if the application calls ZipFile.Save(). 
        /// <para>
        /// If all entries in the archive use only ASCII characters, 
        /// then this value, <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Never"/>, <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.AsNecessary"/>, 
        /// and <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/> all produce equivalent results, and 
        /// equivalent zip archives. 
        /// </para>
        /// </summary>
        Default = Never,


        /// <summary>
        /// Using this value indicates to the application to use 
        /// Unicode to encode filenames and comments where necessary, to 
        /// avoid exceptions, and to (not) use the InfoZIP extra field to 
        /// record character encodings of names or comments, as necessary. 
        /// However, for archive entries that do not use characters outside 
        /// the ASCII code set, this option writes the name out directly as 
        /// ASCII, and does not use the extra field.  The intent is to 
        /// generate a zip archive that is compliant to the original 
        /// zip specification and does not include any extra fields that 
        /// are not part of the zip specification.
        ///
        /// <para>
        /// This is the behavior employed by DotNetZip by default.
        /// </para>
        ///
        /// <para>
        /// If all entries in the archive use only ASCII characters, then 
        /// this value, <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Never"/>, <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.AsNecessary"/>, 
        /// and <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/> all produce equivalent results, and 
        /// equivalent zip archives.  
        /// </para>
        ///
        /// <para>
        /// It is probably not useful to apply UseUnicodeAsNecessary for 
        /// only some of the DotNetZip assemblies, ZipFile and 
        /// ZipOutputStream. Compatibility rates will be different for 
        /// zipfiles created by ZipFile vs those by ZipOutputStream, so you 
        /// will need to use the same option when reading those zipfiles 
        /// with the opposite library. For example, if you write a zip file 
        /// using ZipOutputStream with the 
        /// <c>UseUnicodeAsNecessary</c> option = false, then read that 
        /// zipfile with ZipFile when the option is true, you may get 
        /// exceptions.  The converse may also occur.  For maximal 
        /// compatibility, in the absence of a good reason to the contrary, 
        /// use the same library and the same option for creating and 
        /// reading zipfiles.
        /// </para>
        /// </summary>
        AsNecessary = 1,

        /// <summary>
        /// Using this value indicates to the application to always use 
        /// the Unicode encodings for filenames and comments. 
        /// 
        /// <para>
        /// If all entries in the archive use only ASCII characters, 
        /// then this value, <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.Always"/>, and <see cref="Lanlavik.IO.Ionic.Zip.ZipOption.AsNecessary"/>
        /// produce equivalent results, and equivalent zip archives.  
        /// </para>
        ///
        /// <para>
        /// When you set the Unicode property to <c>Always</c> the resulting 
        /// zip archive is not compatible with any software or library 
        /// conforming to the PKWare Zip specification earlier than 4.5. 
        /// The compatibility rate for zip archives produced this way is 
        /// 100% with WinZip 7.0rc or later, but 0% compatible with older 
        /// versions of WinZip, and 0% compatible with PKWare zip 
        /// versions.  Verify that the tool you plan to use to read the 
        /// zip file is a match. Winzip 8.0 and later support the strong 
        /// encryption flavors as Unicode. Therefore, if you must use 
        /// Unicode encoding and strong encryption, this is the way to 
        /// perform both at the same time.
        /// </para>
        ///
        /// <para>
        /// It is probably not useful to apply Always for only some of 
        /// the DotNetZip assemblies, ZipFile and ZipOutputStream. 
        /// Compatibility rates will be different for zipfiles created by 
        /// ZipFile vs those by ZipOutputStream, so you will need to use 
        /// the same option when reading those zipfiles with the opposite 
        /// library. For example, if you write a zip file using 
        /// ZipOutputStream with the <c>UseUnicodeAsNecessary</c> option = 
        /// false, then read that zipfile with ZipFile when the option is 
        /// true, you may get exceptions.  The converse may also 
        /// occur.  For maximal compatibility, in the absence of a good 
        /// reason to the contrary, use the same library and the same 
        /// option for creating and reading zipfiles.
        /// </para>
        /// </summary>
        Always = 2,


        /// <summary>
        /// Default = Never.
        /// </summary>
        Never = 0
    }
}
