using Lanlavik.IO;
using System.IO;
using System.Linq;

namespace Lanlavik.Data.Transfer
{
	public static class DataTransferHelper
	{
		/// <summary>
		/// Message texts shared by the argument checks in this assembly.
		/// </summary>
		internal const string InvalidNumberColumnsTypes = "The number of columns does not match the number of types.";
		internal const string InvalidConceptName = "Invalid concept name. It can not be null or empty.";
		internal const string InvalidColumnName = "Invalid column name. It can not be null or empty.";
		internal const string InvalidTableName = "Invalid table name. It can not be null or empty.";

		/// <summary>
		/// Returns true if any entry is null or an empty string. An empty array gives false, and a
		/// null array throws.
		/// </summary>
		internal static bool StringArrayContainsNullOrEmptyValues(string[] values)
			=> values.Any(column => string.IsNullOrEmpty(column));

		internal const string DataContainerExtension = ".idc";
		/// <summary>
		/// Placeholders are a base name, an index and an extension. For example "Orders", 2, ".idc"
		/// gives "Orders_2.idc".
		/// </summary>
		internal const string IndexedFileNamePattern = "{0}_{1}{2}";

		public const string FileSetExtension = ".ifs";
		public const string FileSetName = "DataTransfer.ifs";

        /// <summary>
        /// Used by the CreateFileSet overload that takes no compression level.
        /// </summary>
        public const FileSetCompressionLevel DefaultCompressionLevel = FileSetCompressionLevel.Fast;

		/// <summary>
		/// Create a file set from the specified directory
		/// </summary>
		/// <param name="fileSetName">Name of the file set</param>
		/// <param name="directory">Path of the directory to extract</param>
		public static void ExtractFileSet(string fileSetName, FileSystemInfo directory) => FileSetHelper.ExtractFileSet(fileSetName, directory.FullName);

		/// <summary>
		/// Create a file set from the specified directory:
		/// only files with the dataset extension will be saved
		/// </summary>
		/// <param name="fileSetName">Name of the file set</param>
		/// <param name="directory">Path of the directory to compress</param>
		public static void CreateFileSet(string fileSetName, DirectoryInfo directory) =>
			CreateFileSet(fileSetName, directory, DefaultCompressionLevel);

		/// <summary>
		/// Create a file set from the specified directory:
		/// only files with the dataset extension will be saved
		/// </summary>
		/// <param name="fileSetName">Name of the file set</param>
		/// <param name="directory">Path of the directory to compress</param>
		public static void CreateFileSet(string fileSetName, DirectoryInfo directory, FileSetCompressionLevel compressionLevel)
		{
			using (var writer = FileSetHelper.CreateFileSetWriter(fileSetName, FileSetMode.Create, compressionLevel))
			{
				// The "*?" prefix requires at least one character before the extension. The search
				// includes subdirectories, so nested container files are packed too.
				foreach (var file in directory.EnumerateFiles("*?" + DataContainerExtension, SearchOption.AllDirectories))
				{
					// Strips the root directory prefix, so each entry is stored under its path
					// relative to the directory being packed.
					var path = file.FullName.Substring(directory.FullName.Length, file.FullName.Length - directory.FullName.Length);
					writer.AddFile(path, file.FullName);
				}
				// Entries are written only on Save. If an exception is thrown before this point,
				// the writer is disposed without saving.
				writer.Save();
			}
		}
	}
}
