using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.IO;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Class element of custom FileDialog.
    /// </summary>
    /// <remarks>
    /// To customize the operations, you can change the service using <see cref="RegisterService"/> or <see cref="RegisterVisualService"/> method.
    /// You can overwrite operations with class extensions.
    /// </remarks>
    public static class FileDialog
    {
        #region Static Constructor

        static FileDialog()
        {
            // Runs before any member is used, so FileDialogService is the default service until
            // RegisterService replaces it.
            RegisterVisualService();
        }
        #endregion

        /// <summary>
        /// This field is shared by the whole process, so a registration replaces the service for
        /// every caller.
        /// </summary>
        private static IFileDialogService _fileDialogService = default!;

        /// <summary>
        /// Register the <see cref="FileDialogService"/>.
        /// </summary>
        public static void RegisterVisualService()
        {
            var serviceType = typeof(FileDialogService);
            RegisterService(serviceType);
        }

        /// <summary>
        /// Registers FileDialog with the service type specified.
        /// </summary>
        /// <param name="type">Service used to handle FileDialog mechanism.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="type"/> is null.</exception>
        public static void RegisterService(Type type)
        {
            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // The type needs a public parameterless constructor; otherwise Activator throws before
            // the check below.
            var obj = Activator.CreateInstance(type);
            // A type that does not implement IFileDialogService throws, and the previously
            // registered service stays in place.
            if (obj is not null && obj is IFileDialogService)
            {
                _fileDialogService = (IFileDialogService)obj;
            }
            else
            {
                throw new InvalidOperationException("RegisterService invalid.");
            }
        }

        /// <summary>
        /// Displays FileDialog to select a file to copy to the specified directory.
        /// </summary>
        /// <param name="destDirectory">The destination directory to where files will be copied.</param>
        /// <param name="initialDirectory">The directory to open at the beginning of the copying.</param>
        /// <param name="multiselect">Select multi-file or not</param>
        /// <param name="titleResourceId">File dialog title resource id.</param>
        /// <param name="filter">The filter to use to restrict file names when selecting.</param>
        /// <returns>The selected file if success, otherwise null.</returns>
        public static BusinessResult<IDictionary<System.IO.FileInfo, System.IO.FileInfo>> SelectAndCopyFile(string destDirectory, string initialDirectory = "", bool multiselect = true, string titleResourceId = "IO.FileDialog.SelectFileTitle", string filter = default!)
        {
            // Only null is rejected here; an empty destination is passed on to the service.
            if (destDirectory is null)
            {
                throw new ArgumentNullException(nameof(destDirectory));
            }

            // The default title resource id and the null filter are passed unchanged; how they are
            // handled depends on the registered service.
            var br = _fileDialogService.SelectAndCopyFile(destDirectory, initialDirectory, multiselect, titleResourceId, filter);
            return br;
        }

        /// <summary>
        /// Displays FileDialog to select a file.
        /// </summary>
        /// <param name="initialDirectory">The directory to open at the beginning of the copying.</param>
        /// <param name="multiselect">Select multi-file or not</param>
        /// <param name="titleResourceId">File dialog title resource id.</param>
        /// <param name="filter">The filter to use to restrict file names when selecting.</param>
        /// <returns>Full Name of file selected.</returns>
        public static BusinessResult<IEnumerable<string>> SelectFile(string initialDirectory = "", bool multiselect = true, string titleResourceId = "IO.FileDialog.SelectFileTitle", string filter = default!)
        {
            // No argument is checked here; empty and null values go straight to the service.
            var br = _fileDialogService.SelectFile(initialDirectory, multiselect, titleResourceId, filter);
            return br;
        }

        /// <summary>
        /// Displays FileDialog folders to select.
        /// </summary>
        /// <param name="initialDirectory">The directory to open at the beginning of the copying.</param>
        /// <param name="titleResourceId">File dialog title resource id.</param>
        /// <returns>Selected directory.</returns>
        public static BusinessResult<System.IO.DirectoryInfo> SelectFolder(string initialDirectory = default!, string titleResourceId = default!)
        {
            // Both arguments default to null and are passed on as is.
            var br = _fileDialogService.SelectFolder(initialDirectory, titleResourceId);
            return br;
        }
    }
}
