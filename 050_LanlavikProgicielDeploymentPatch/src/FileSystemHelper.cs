/*
 * Decides whether a file may take part in a patch, and deletes directories with one retry.
 * FileAllowedInPatch gives two answers: its return value says whether the file is recognized at
 * all, and its out value says whether it may be added. It tries three rules in order: a fixed
 * substring anywhere in the path, then the extension table, then the bare-name table. The first
 * rule that recognizes the file decides both answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Lanlavik.Progiciel.Deployment.Patch
{

    public static class FileSystemHelper
	{
		/// <summary>
		/// Keys are upper-case extensions with their dot, and the value says whether a recognized
		/// file may be added. So ".EXE" is recognized but not addable, while ".DLL" is both.
		/// </summary>
		private static readonly Dictionary<string, bool> _allowedExtensions = new Dictionary<string, bool>
		{
			{ ".EXE", false },
			{ ".DLL", true },
			{ ".CONFIG", false },
			{ ".CAB", true },
			{ ".XSL", true },
			{ ".XSD", true },
			{ ".CAT", true },
			{ ".JSON", false},
			{ ".TXT", false},
			{ ".HTML", false},
			{ ".SVG", true},
			{ ".ICO", false},
			{ ".XML", false},
			{ ".JS", true},
            {".CSS", true }
		};



		private static readonly Dictionary<string, bool> _allowedFileNameWithoutExtension = new Dictionary<string, bool>
		{
			{ "NATIVEREPORT", true },
		};


		/// <summary>
		/// Upper-casing makes the lookup case-insensitive: "App.Dll" gives ".DLL", which is found
		/// with fileCanBeAdded true. A name without an extension gives an empty string, which is
		/// not a key, so TryGetValue returns false and sets fileCanBeAdded to false.
		/// </summary>
		private static bool AllowedExtension(string filename, out bool fileCanBeAdded)
		{
            string ext = Path.GetExtension(filename).ToUpperInvariant();
            return _allowedExtensions.TryGetValue(ext, out fileCanBeAdded);
            
		}

        private static bool AllowedFileNameWithoutExtension(string filename, out bool fileCanBeAdded)
        {
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filename).ToUpperInvariant();

            return _allowedFileNameWithoutExtension.TryGetValue(fileNameWithoutExtension, out fileCanBeAdded);
        }


		/// <summary>
		/// On any first failure it waits 250 ms and tries once more; a second failure propagates to
		/// the caller.
		/// </summary>
		public static void DeleteDirectorySafe(string directory, bool recursive = true)
		{
			try
			{
				Directory.Delete(directory, recursive);
			}
			catch
			{
				Thread.Sleep(250);
				Directory.Delete(directory, recursive);
			}
		}

        /// <summary>
        /// Indique si un fichier peut être copié, modifié ou supprimé.
        /// </summary>
		public static bool FileIsAllowedToBeAdded(FileSystemInfo fileToCopy)
		{
			// The recognized flag is discarded, so an unrecognized file also yields false.
			FileAllowedInPatch(fileToCopy, out bool added);
			return added;
		}

        /// <summary>
        /// Indique si un fichier peut être copié, modifié ou supprimé.
        /// </summary>
        public static bool FileAllowedInPatch(FileSystemInfo fileToCopy, out bool fileCanBeAdded)
        {
            if (fileToCopy == null)
            {
                throw new ArgumentNullException(nameof(fileToCopy));
            }

            return FileAllowedInPatch(fileToCopy.FullName, out fileCanBeAdded);
        }

		/// <summary>
		/// Indique si un fichier peut être copié, modifié ou supprimé.
		/// </summary>
		public static bool FileAllowedInPatch(string filename, out bool fileCanBeAdded)
		{

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException(nameof(filename));
            }

            // Because this rule runs first, a path containing the substring is addable even when
            // its extension, such as ".EXE", would not be.
            if (AllowedCefSharpDirectoryContent(filename, out fileCanBeAdded))
            {
                return true;
            }

            if (AllowedExtension(filename, out fileCanBeAdded))
            {
                return true;
            }

            if(AllowedFileNameWithoutExtension(filename, out fileCanBeAdded))
            {
                return true;
            }

            return false;
		}

        private static bool AllowedCefSharpDirectoryContent(string filename, out bool fileCanBeAdded)
        {
            if (filename.IndexOf("cefsharp", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                fileCanBeAdded = true;
                return true;
            }

            fileCanBeAdded = false;
            return false;
        }
    }
}
