/*
 * Viewer for files with no dedicated viewer, offering a ShellOpen command that hands the file to
 * the system. Web addresses open in the default browser, and any other name opens with its
 * shell-associated program.
 */
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;
namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	public partial class InternalViewerForUnmanagedExtension : InternalViewerBase
	{
		public const string DescriptionId = "UNMANAGEDEXTENSION";
		private DelegateCommand _shellOpenCommand;
		/// <summary>
		/// Built on first read and cached, so every binding gets the same command; its can-execute
		/// check always returns true.
		/// </summary>
		public DelegateCommand ShellOpenCommand
		{
			get
			{
				DelegateCommand result;
				if (this._shellOpenCommand == null)
				{
					result = (this._shellOpenCommand = new DelegateCommand("ShellOpen", typeof(InternalViewerForUnmanagedExtension), new Action<object>(this.OnShellOpenExecuted), new Func<object, bool>(this.OnShellOpenCanExecute), Array.Empty<IExtendedInputGesture>()));
				}
				else
				{
					result = this._shellOpenCommand;
				}
				return result;
			}
		}
		public InternalViewerForUnmanagedExtension() : base()
		{
			this.InitializeComponent();
		}
		protected virtual void OnShellOpenExecuted(object parameter)
		{
			if (!InternalViewerBase.IsAnHttpUri(this.FileName))
			{
				Lanlavik.IO.ShellHelper.OpenFileWithShell(this.FileName);
				return;
			}
			BrowserLauncher.OpenUriWithDefaultBrowser(new Uri(this.FileName));
		}
		protected virtual bool OnShellOpenCanExecute(object parameter)
		{
			return true;
		}
	}
}
