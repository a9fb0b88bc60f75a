/*
 * Overrides two FileInfoService hooks so that handling an existing target file asks the user
 * through DialogBox. GetNewFileName offers rename, replace or cancel; Rename proposes an indexed
 * name from GetNewIndexedFileName and asks for confirmation. Cancel and refusal are reported
 * through the result, and any dialog answer that was not offered throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.IO
{
	internal sealed class UIFileInfoService : FileInfoService
	{
		/// <summary>
		/// Détermine si le nom de fichier doit être modifié ou si on écrase le fichier existant.
		/// </summary>
		/// <param name="fileInfo"><see cref="FileInfo"/> dont il faut déterminer le nouveau nom.</param>
		/// <returns><see cref="BusinessResult{FileInfo}"/> contenant le <see cref="FileInfo"/> à utiliser,
		/// <see langword="null" /> si la demande est annulée.</returns>
		protected override BusinessResult<System.IO.FileInfo> GetNewFileName(System.IO.FileInfo fileInfo)
		{
			// Checked up front because FullName is read for the message text.
			if (fileInfo == null)
				throw new ArgumentNullException("fileInfo");

			var result = new BusinessResult<System.IO.FileInfo>();

			var dialogButtons = new List<DialogButtonDescription>();
			// Rename is bound to Custom1 and Replace to Custom2; the switch below relies on this
			// mapping, so swapping buttons means swapping cases too.
			var rename = new DialogButtonDescription
			{
				Button = DialogHostFlags.Custom1,
				Content = FrameworkResources.Instance.GetString("IO.FileInfoHelper.Rename"),
				WindowDialogResult = true
			};
			dialogButtons.Add(rename);
			var replace = new DialogButtonDescription
			{
				Button = DialogHostFlags.Custom2,
				Content = FrameworkResources.Instance.GetString("IO.FileInfoHelper.Replace"),
				WindowDialogResult = true
			};
			dialogButtons.Add(replace);
			dialogButtons.Add(new DialogButtonDescription { Button = DialogHostFlags.Cancel });

			// Custom1 (rename) is the default answer, and the file's full path is passed as a
			// message argument.
			var dialogResult = DialogBox.ShowMessage("IO.FileInfoHelper.RenameOrReplaceQuestion", dialogButtons,
				DialogResult.Custom1, fileInfo.FullName);
			switch (dialogResult)
			{
				case DialogResult.Cancel:
					// Cancel adds no error; the null Value is what tells the caller the request
					// was dropped.
					result.Value = null;
					break;
				case DialogResult.Custom1:
					// The whole result is replaced, so any error carried by the indexed-name
					// lookup reaches the caller.
					result = GetNewIndexedFileName(fileInfo);
					break;
				case DialogResult.Custom2:
					// Replace returns the same FileInfo, so the existing path is kept unchanged.
					result.Value = fileInfo;
					break;
				case DialogResult.Yes:
				case DialogResult.No:
				case DialogResult.OK:
				case DialogResult.None:
				case DialogResult.Custom3:
				case DialogResult.Custom4:
				case DialogResult.Custom5:
					// These answers have no button in the dialog built above, so reaching them is
					// treated as a programming error.
					throw new InvalidOperationException("DialogResultButton not expected.");
				default:
					// Catches values outside the DialogResult enum.
					throw new InvalidEnumArgumentException("result", (int)dialogResult, typeof(DialogResult));
			}
			return result;
		}

		/// <summary>
		/// Renomme le fichier.
		/// </summary>
		/// <param name="fileInfo">Objet <see cref="FileInfo"/> à renommer.</param>
		/// <returns><see cref="BusinessResult{FileInfo}"/> contenant le <see cref="FileInfo"/> renommé.</returns>
		protected override BusinessResult<System.IO.FileInfo> Rename(System.IO.FileInfo fileInfo)
		{
			if (fileInfo == null)
				throw new ArgumentNullException("fileInfo");

			var result = new BusinessResult<System.IO.FileInfo>();
			var subResult = GetNewIndexedFileName(fileInfo);
			result.Merge(subResult);
			// The confirmation is shown only when an indexed name was produced; otherwise result
			// holds just the merged outcome and no Value.
			if (subResult.IsSuccess && subResult.Value != null)
			{
				// Old and new names are message arguments, and Yes is the default answer.
				var r = DialogBox.ShowMessage("IO.FileInfoHelper.RenameQuestion",
					System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxResult.Yes, fileInfo.Name, subResult.Value.Name);
				switch (r)
				{
					case System.Windows.MessageBoxResult.Yes:
						result.Value = subResult.Value;
						break;
					case System.Windows.MessageBoxResult.No:
						// Refusal records RenameCanceled and leaves Value unassigned, unlike the
						// cancel path in GetNewFileName.
						result.AddError(BusinessErrorKinds.IORef.RenameCanceled, ResourceTypes.Framework, "IO.FileInfoHelper.RenameCanceled");
						break;
					case System.Windows.MessageBoxResult.OK:
					case System.Windows.MessageBoxResult.Cancel:
					case System.Windows.MessageBoxResult.None:
						throw new InvalidOperationException("MessageBoxResult not expected.");
					default:
						throw new InvalidEnumArgumentException("result", (int)r, typeof(System.Windows.MessageBoxResult));
				}
			}
			return result;
			
		}
	}
}
