/*
 * Shows file and folder pickers and returns the user's choice wrapped in a BusinessResult.
 * Exceptions raised while building or showing a dialog are recorded as ThrownError on the result
 * instead of propagating. SelectAndCopyFile chains the file picker into FileInfoHelper.Copy and
 * copies only when a selection came back. The explicit interface members forward to the protected
 * virtual SelectFile and SelectFolder, so a subclass overriding them changes what interface
 * callers receive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lanlavik.Data;
using Lanlavik.Data.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.IO
{
	internal class FileDialogService : IFileDialogService
	{
		#region Instance management

		public FileDialogService()
		{
		}

		#endregion Instance management

		#region Methods privates

		/// <summary>
		/// destDirectory is checked before any dialog opens, so a null destination throws without
		/// the user being asked anything.
		/// </summary>
		private BusinessResult<System.Collections.Generic.IDictionary<FileInfo, FileInfo>> SelectAndCopyFile(string destDirectory, string initialDirectory, bool multiselect, string titleResourceId, string filter)
		{
			if (destDirectory == null)
				throw new ArgumentNullException("destDirectory");

			var result = new BusinessResult<System.Collections.Generic.IDictionary<FileInfo, FileInfo>>();

			//Sélection des fichiers sources
			var s = SelectFile(initialDirectory, multiselect, titleResourceId, filter);
			result.Merge(s);

			// A cancelled dialog leaves s.Value unassigned, so nothing is copied and no Value is
			// set on result.
			if (s.IsSuccess && s.Value != null)
			{
				//Copie des fichiers dans le dossier de destination
				var s2 = FileInfoHelper.Copy(s.Value, destDirectory);
				result.Merge(s2);
				// The returned map comes from the copy step alone; the selected paths themselves
				// are not kept on result.
				result.Value = s2.Value;
			}

			return result;
		}

		protected virtual BusinessResult<System.Collections.Generic.IEnumerable<string>> SelectFile(string initialDirectory, bool multiselect, string titleResourceId, string filter)
		{
			var result = new BusinessResult<System.Collections.Generic.IEnumerable<string>>();

			try
			{
				//Sélection des fichiers à copier
				var fileDialog = new OpenFileDialog();
				fileDialog.InitialDirectory = initialDirectory;
				fileDialog.Multiselect = multiselect;
				fileDialog.Filter = filter;
				// Turns off the dialog's name validation, so names it would otherwise reject can
				// still be returned.
				fileDialog.ValidateNames = false;
				// titleResourceId is passed as is here, whereas SelectFolder swaps a null id for
				// an empty string before the lookup.
				fileDialog.Title = FrameworkResources.Instance.GetString(titleResourceId);

				var dialogResult = fileDialog.ShowDialog();
				// Only OK fills Value, with one path per selected file (a single path when
				// multiselect is false); any other answer leaves it unassigned.
				if (System.Object.Equals(dialogResult, System.Windows.Forms.DialogResult.OK))
				{
					result.Value = fileDialog.FileNames;
				}
			}
			catch (Exception ex)
			{
				// Failures in the resource lookup or dialog setup land here too, so the caller
				// gets an error and no Value.
				result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
			}

			return result;
		}

		protected virtual BusinessResult<DirectoryInfo> SelectFolder(string initialDirectory, string titleResourceId)
		{
			var result = new BusinessResult<DirectoryInfo>();

			try
			{
				// Uses the newer folder picker where the platform supports it and falls back to
				// FolderBrowserDialogEx otherwise.
				if (Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialog.IsPlatformSupported)
				{
					var folderDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
					folderDialog.InitialDirectory = initialDirectory;
					folderDialog.IsFolderPicker = true;
					folderDialog.Title = FrameworkResources.Instance.GetString(titleResourceId ?? System.String.Empty);
					folderDialog.Multiselect = false;
					folderDialog.EnsurePathExists = true;
					if (folderDialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
					{
						result.Value = new DirectoryInfo(folderDialog.FileName);
					}
				}
				else
				{
					// ancienne version
					var folderDialog = new FolderBrowserDialogEx();
					// The fallback starts at the Desktop and does not use initialDirectory.
					folderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
					folderDialog.Description = FrameworkResources.Instance.GetString(titleResourceId ?? System.String.Empty);
					if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						result.Value = new DirectoryInfo(folderDialog.SelectedPath);
					}
				}
			}
			catch (Exception ex)
			{
				result.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);
			}

			return result;
		}

		#endregion Methods privates

		#region Implémentation de IFileDialogService

		/// <summary>
		/// Implémentation de la méthode IFileDialogService.SelectAndCopyFile
		/// </summary>
		BusinessResult<System.Collections.Generic.IDictionary<FileInfo, FileInfo>> IFileDialogService.SelectAndCopyFile(string destDirectory, string initialDirectory, bool multiselect, string titleResourceId, string filter)
		{
			// Forwarding through the instance method keeps one place to change for both interface
			// and internal callers.
			return SelectAndCopyFile(destDirectory, initialDirectory, multiselect, titleResourceId, filter);
		}

		/// <summary>
		/// Implémentation de la méthode IFileDialogService.SelectFile
		/// </summary>
		BusinessResult<System.Collections.Generic.IEnumerable<string>> IFileDialogService.SelectFile(string initialDirectory, bool multiselect, string titleResourceId, string filter)
		{
			return SelectFile(initialDirectory, multiselect, titleResourceId, filter);
		}

		/// <summary>
		/// Implémentation de la méthode IFileDialogService.SelectFolder
		/// </summary>
		BusinessResult<DirectoryInfo> IFileDialogService.SelectFolder(string initialDirectory, string titleResourceId)
		{
			return SelectFolder(initialDirectory, titleResourceId);
		}
		#endregion
	}
}
