/*
 * Static entry point for the document-management UI. Before optional plug-in services are used,
 * PreloadPlugin loads the named plug-in assembly and a native helper library at most once per
 * name. It remembers each success in a static set and shows its failure message only once per
 * process. Attachment and viewer calls first ask UIContextBase to switch context, and results come
 * back as BusinessResult values. Each scanner call has an overload that runs the plain call inside
 * ScannerConfiguration.Execute, and viewer windows are created on first use and then reused.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.IO;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.DocumentManagement.Attachment;
using Lanlavik.Windows.DocumentManagement.Pdf;
using Lanlavik.Windows.DocumentManagement.Scanner;
using Lanlavik.Windows.DocumentManagement.Viewers;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.IO;
using Lanlavik.Windows.Win32;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
namespace Lanlavik.Windows.DocumentManagement
{
	public static class DocumentManager
	{
		internal const string OptionalPluginAssemblyName = "ZALNETRO.Windows.DocumentManagement";
		internal const string OptionalPluginNamespace = "Lanlavik.Windows.DocumentManagement";
		/// <summary>
		/// Set after the first failed preload so the information dialog is not repeated; nothing
		/// here resets it.
		/// </summary>
		private static bool _preloadPluginErrorAlreadyDisplayed;
		/// <summary>
		/// Names that PreloadPlugin loaded, created on the first success. Failed names are not
		/// added, so a later call tries them again.
		/// </summary>
		private static HashSet<string> _preloadPluginHashSet;
		private static ViewerForm _viewerFormInstance;
		private static ViewerForm _viewerFormDialogInstance;
		/// <summary>
		/// Global switch, set to true by the static constructor; when false, PreloadPlugin skips
		/// loading and reports success.
		/// </summary>
		public static bool NeedsPreloadPlugin
		{
			get;
			set;
		}
		/// <summary>
		/// Modeless viewer, created on first access; every later ShowViewer call uses the same
		/// form.
		/// </summary>
		private static ViewerForm ViewerFormInstance
		{
			get
			{
				if (DocumentManager._viewerFormInstance == null)
				{
					DocumentManager._viewerFormInstance = new ViewerForm();
				}
				return DocumentManager._viewerFormInstance;
			}
		}
		/// <summary>
		/// Kept apart from the modeless instance so ShowViewerDialog never shares a form with
		/// ShowViewer.
		/// </summary>
		private static ViewerForm ViewerFormDialogInstance
		{
			get
			{
				if (DocumentManager._viewerFormDialogInstance == null)
				{
					DocumentManager._viewerFormDialogInstance = new ViewerForm();
				}
				return DocumentManager._viewerFormDialogInstance;
			}
		}
		static DocumentManager()
		{
			DocumentManager.NeedsPreloadPlugin = true;
		}
		/// <summary>
		/// Returns true without loading when preloading is off, either globally or for this call,
		/// or when the name loaded earlier. Otherwise it resolves a file path, loads the assembly
		/// and records the name. A missing file, FileNotFoundException, FileLoadException or
		/// BadImageFormatException gives false; any other exception reaches the caller.
		/// </summary>
		internal static bool PreloadPlugin(string assemblyName, bool needsPreload)
		{
			if (string.IsNullOrWhiteSpace(assemblyName))
			{
				throw new ArgumentNullException("assemblyName", "assemblyName can't be null or empty");
			}
			bool result = true;
			if (DocumentManager.NeedsPreloadPlugin && needsPreload)
			{
				if (DocumentManager._preloadPluginHashSet == null || !DocumentManager._preloadPluginHashSet.Contains(assemblyName))
				{
					try
					{
						string text = assemblyName;
						// For example "ZALNETRO.Windows.DocumentManagement" becomes
						// "ZALNETRO.Windows.DocumentManagement.dll" in the entry assembly's
						// folder.
						if (!text.EndsWith(".dll", StringComparison.Ordinal))
						{
							text += ".dll";
						}
						// A bare file name is looked up next to the entry assembly; a name that
						// already carries a directory is used as given.
						if (string.IsNullOrEmpty(Path.GetDirectoryName(text)))
						{
							text = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), text);
						}
						if (File.Exists(text))
						{
							// The assembly is loaded by the caller's name, not by the computed
							// path, so the path serves only the existence check.
							AssemblyName assemblyName2 = new AssemblyName(assemblyName);
							// Memory reserved for the document viewer is released first, then the
							// managed assembly and the native library are loaded; the name is
							// recorded only if these steps complete without throwing.
							ApplicationBase.Current.FreeReservedMemory(ApplicationBase.ReservedAreas.DocumentViewer);
							Assembly.Load(assemblyName2);
							UnsafeNativeMethods.LoadLibrary("GdPicture.NET.14.image.gdimgplug.dll");
							if (DocumentManager._preloadPluginHashSet == null)
							{
								DocumentManager._preloadPluginHashSet = new HashSet<string>();
							}
							DocumentManager._preloadPluginHashSet.Add(assemblyName);
						}
						else
						{
							result = false;
						}
					}
					catch (FileNotFoundException)
					{
						result = false;
					}
					catch (FileLoadException)
					{
						result = false;
					}
					catch (BadImageFormatException)
					{
						result = false;
					}
					// On failure the user sees one information dialog for the whole process,
					// whichever name failed.
					if (!result)
					{
						if (!DocumentManager._preloadPluginErrorAlreadyDisplayed)
						{
							DialogBox.ShowInformation("DocumentManagement.GeneralErrors.ErrorDuringPreloadPlugin", Array.Empty<object>());
							DocumentManager._preloadPluginErrorAlreadyDisplayed = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Adds an OnGoingChanges error when the context switch is refused. Otherwise it creates
		/// the output folder and, only if that succeeds, shows the attachment form modally; Value
		/// is set only when the form closes with OK.
		/// </summary>
		public static BusinessResult<AttachmentResult> ShowAttachmentDialog(AttachmentContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			BusinessResult<AttachmentResult> businessResult = new BusinessResult<AttachmentResult>();
			bool flag = UIContextBase<AttachmentContext>.TryChange(context);
			if (flag)
			{
				BusinessResult businessResult2 = DirectoryInfoHelper.CreateDirectory(context.OutputPath);
				businessResult.Merge(businessResult2);
				if (businessResult.IsSuccess)
				{
					AttachmentForm attachmentForm = new AttachmentForm();
					DialogResult dialogResult;
					try
					{
						// The UI file-info service is registered just for the dialog's lifetime;
						// the finally block restores the default service even if ShowDialog
						// throws.
						InternalFileSystemInfoHelper<FileInfo, IFileInfoService, FileInfoService>.RegisterService<UIFileInfoService>();
						dialogResult = attachmentForm.ShowDialog();
					}
					finally
					{
						InternalFileSystemInfoHelper<FileInfo, IFileInfoService, FileInfoService>.RegisterDefaultService();
					}
					// Cancel and the other listed results leave Value unset and the result
					// successful; a value outside these throws InvalidEnumArgumentException.
					switch (dialogResult)
					{
					case DialogResult.OK:
						businessResult.Value = attachmentForm.Module.AttachmentResult;
						break;
					case DialogResult.Cancel:
						break;
					case DialogResult.Yes:
					case DialogResult.No:
					case DialogResult.None:
					case DialogResult.Custom1:
					case DialogResult.Custom2:
					case DialogResult.Custom3:
					case DialogResult.Custom4:
					case DialogResult.Custom5:
						break;
					default:
						throw new InvalidEnumArgumentException("dialogResult", (int)dialogResult, typeof(DialogResult));
					}
				}
			}
			else
			{
				businessResult.AddError(BusinessErrorKinds.DocumentManagementRef.OnGoingChanges, ResourceTypes.Framework, "DocumentManagement.Attachment.AttachmentForm.OnGoingChangesError", Array.Empty<object>());
			}
			return businessResult;
		}
		/// <summary>
		/// Runs the context-only overload inside ScannerConfiguration.Execute so the given
		/// configuration applies while the dialog is shown.
		/// </summary>
		public static BusinessResult<AttachmentResult> ShowAttachmentDialog(AttachmentContext context, ScannerConfiguration configuration)
		{
			BusinessResult<AttachmentResult> result = ScannerConfiguration.Execute<AttachmentResult>(()=> ShowAttachmentDialog(context), configuration);
			return result;
		}
		/// <summary>
		/// Shows the wait status, then returns the scanner service's own check result unchanged.
		/// </summary>
		public static BusinessResult CheckScannerConfiguration()
		{
			Lanlavik.Wait.ShowWaitStatus();
			BusinessResult result = ScannerHelper.ScannerService.CheckConfiguration();
			return result;
		}
		public static BusinessResult CheckScannerConfiguration(ScannerConfiguration configuration)
		{
			BusinessResult result = ScannerConfiguration.Execute(()=> CheckScannerConfiguration(), configuration);
			return result;
		}
		/// <summary>
		/// Shows the wait status, then returns the scanner service's Scan result, a sequence of
		/// strings, unchanged.
		/// </summary>
		public static BusinessResult<IEnumerable<string>> Scan()
		{
			Lanlavik.Wait.ShowWaitStatus();
			BusinessResult<IEnumerable<string>> result = ScannerHelper.ScannerService.Scan();
			return result;
		}
		public static BusinessResult<IEnumerable<string>> Scan(ScannerConfiguration configuration)
		{
			BusinessResult<IEnumerable<string>> result = ScannerConfiguration.Execute<IEnumerable<string>>(()=> Scan(), configuration);
			return result;
		}
		/// <summary>
		/// Only asks for the context switch; it applies no configuration itself.
		/// </summary>
		public static bool TryChangeScannerConfiguration(ScannerConfiguration configuration)
		{
			return UIContextBase<ScannerConfiguration>.TryChange(configuration);
		}
		public static void ShowViewer(string fileName)
		{
			DocumentManager.ViewerFormInstance.Show(fileName);
		}
		public static void ShowViewerDialog(string fileName)
		{
			DocumentManager.ViewerFormDialogInstance.ShowDialog(fileName, DialogHostButton.OK);
		}
		/// <summary>
		/// Builds a viewer context for the file and reports whether UIContextBase accepts it; no
		/// viewer is shown.
		/// </summary>
		public static bool TryChangeViewer(string fileName)
		{
			Lanlavik.Windows.DocumentManagement.Viewers.ViewerContext viewerContext = new Lanlavik.Windows.DocumentManagement.Viewers.ViewerContext(fileName);
			return UIContextBase<Lanlavik.Windows.DocumentManagement.Viewers.ViewerContext>.TryChange(viewerContext);
		}
		/// <summary>
		/// Requires rejects a null or empty filePath; documentName and printerSettings are passed
		/// on unchecked.
		/// </summary>
		public static BusinessResult PrintPdf(string filePath, string documentName, PrinterSettings printerSettings)
		{
			Requires.NotNullOrEmpty(filePath, "filePath");
			BusinessResult result = GDPicturePdfHelper.GDPicturePdfService.Print(filePath, documentName, printerSettings);
			return result;
		}
	}
}
