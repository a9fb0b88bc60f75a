/*
 * Base control for document viewers, driven by its FileName dependency property. Each change
 * closes the previous file and opens the new one through virtual hooks, chosen by whether the name
 * is an http or https URI. It then shows any violations gathered in BRStatus. Operations a
 * subclass does not override either do nothing or throw InvalidOperationException with a localized
 * message, and subclasses report paging through OnPageChanged.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	public abstract class InternalViewerBase : UserControl
	{
		/// <summary>
		/// Created on first read of BRStatus; the file-change callback clears its violations
		/// whenever a previous file is closed.
		/// </summary>
		private BusinessResult _brStatus;
		public static readonly DependencyProperty AcceptButtonsProperty;
		public static readonly DependencyProperty FileNameProperty;
		public ViewerToolbarButtons AcceptButtons
		{
			get
			{
				return (ViewerToolbarButtons)base.GetValue(InternalViewerBase.AcceptButtonsProperty);
			}
			set
			{
				base.SetValue(InternalViewerBase.AcceptButtonsProperty, value);
			}
		}
		public string FileName
		{
			get
			{
				return (string)base.GetValue(InternalViewerBase.FileNameProperty);
			}
			set
			{
				base.SetValue(InternalViewerBase.FileNameProperty, value);
			}
		}
		public BusinessResult BRStatus
		{
			get
			{
				if (this._brStatus == null)
				{
					this._brStatus = new BusinessResult();
				}
				return this._brStatus;
			}
		}
		public Viewer ParentViewer
		{
			get;
			set;
		}
		static InternalViewerBase()
		{
			InternalViewerBase.AcceptButtonsProperty = DependencyProperty.Register("AcceptButtons", typeof(ViewerToolbarButtons), typeof(InternalViewerBase), new PropertyMetadata(ViewerToolbarButtons.None));
			InternalViewerBase.FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(InternalViewerBase), new PropertyMetadata(null, new PropertyChangedCallback(InternalViewerBase.FileName_OnPropertyChanged)));
		}
		/// <summary>
		/// The default constructor enables no toolbar accept buttons.
		/// </summary>
		protected internal InternalViewerBase() : this(ViewerToolbarButtons.None)
		{
		}
		protected InternalViewerBase(ViewerToolbarButtons acceptButtons)
		{
			this.AcceptButtons = acceptButtons;
		}
		internal static bool IsAnHttpUri(string fileName)
		{
			Uri uri;
			return Uri.TryCreate(fileName, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https");
		}
		internal event EventHandler<InternalViewerPageChangedEventArgs> PageChanged;
		protected void OnPageChanged(int currentPage, int totalPage)
		{
			if (this.PageChanged != null)
			{
				InternalViewerPageChangedEventArgs e = new InternalViewerPageChangedEventArgs(currentPage, totalPage);
				this.PageChanged(this, e);
			}
		}
		/// <summary>
		/// Closing runs before opening, so the old document is released before the new one loads;
		/// setting FileName to null only closes.
		/// </summary>
		private static void FileName_OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			InternalViewerBase internalViewerBase = (InternalViewerBase)sender;
			string oldFileName = (string)e.OldValue;
			string text = (string)e.NewValue;
			// After the old file closes, its violations are cleared so BRStatus reports only on
			// the new file.
			if (oldFileName != null)
			{
				if (InternalViewerBase.IsAnHttpUri(oldFileName))
				{
					internalViewerBase.CloseFileFromUri(oldFileName);
				}
				else
				{
					internalViewerBase.CloseFile(oldFileName);
				}
				((BusinessViolationCollectionBase)internalViewerBase.BRStatus.Violations).Clear();
			}
			if (text != null)
			{
				try
				{
					// Web addresses whose last segment has a txt extension go to
					// DownloadAndOpenFromUri, other web addresses go to OpenFileFromUri, and local
					// paths go to OpenFile.
					if (InternalViewerBase.IsAnHttpUri(text))
					{
						if (InternalViewerBase.DoesItContainTxtExtension(text))
						{
							internalViewerBase.DownloadAndOpenFromUri(text);
						}
						else
						{
							internalViewerBase.OpenFileFromUri(text);
						}
					}
					else
					{
						internalViewerBase.OpenFile(text);
					}
				}
				catch (OutOfMemoryException)
				{
					// Out-of-memory while opening is handed to ParentViewer, so ParentViewer has
					// to be set before FileName changes; other exceptions propagate and skip
					// showing violations.
					internalViewerBase.ParentViewer.AssignViewerOnOutOfMemoryException();
				}
				UIBusinessResultHelper.ShowViolations(internalViewerBase.BRStatus, false);
			}
		}
		private static bool DoesItContainTxtExtension(string url)
		{
			url = url.Split(new char[]
			{
				'?'
			})[0];
			url = url.Split(new char[]
			{
				'/'
			}).Last<string>();
			string text = url.Contains(".") ? url.Substring(url.LastIndexOf('.')) : "";
			return text.Contains("txt");
		}
		protected virtual void OpenFile(string newFileName)
		{
		}
		/// <summary>
		/// By default a URI is opened as if it were a file name; subclasses override this to treat
		/// web addresses differently.
		/// </summary>
		protected virtual void OpenFileFromUri(string newFileUri)
		{
			this.OpenFile(newFileUri);
		}
		/// <summary>
		/// Does nothing unless overridden, so the base class leaves a txt URL unopened.
		/// </summary>
		protected virtual void DownloadAndOpenFromUri(string newFileUri)
		{
		}
		protected virtual void CloseFile(string oldFileName)
		{
		}
		protected virtual void CloseFileFromUri(string oldFileUri)
		{
			this.CloseFile(oldFileUri);
		}
		/// <summary>
		/// Throws unless a subclass supports paging; Print, Save, Rotate and Zoom follow the same
		/// rule, while the browser-pane methods do nothing by default.
		/// </summary>
		public virtual void GotoPage(int page)
		{
			string s = FrameworkResources.Instance.GetString("DocumentManagement.Viewers.UnhandledGotoPageMethod", page);
			throw new InvalidOperationException(s);
		}
		public virtual void Print(ViewerPrintMode mode)
		{
			string s = FrameworkResources.Instance.GetString("DocumentManagement.Viewers.UnhandledPrintMethod", mode);
			throw new InvalidOperationException(s);
		}
		public virtual void Save()
		{
			string s = FrameworkResources.Instance.GetString("DocumentManagement.Viewers.UnhandledSaveMethod", Array.Empty<object>());
			throw new InvalidOperationException(s);
		}
		public virtual void Rotate(ViewerRotateMode mode)
		{
			string s = FrameworkResources.Instance.GetString("DocumentManagement.Viewers.UnhandledRotateMethod", mode);
			throw new InvalidOperationException(s);
		}
		public virtual void LoadBrowserPane()
		{
		}
		public virtual void UnloadBrowserPane()
		{
		}
		public virtual void Zoom(ViewerZoomMode mode)
		{
			string s = FrameworkResources.Instance.GetString("DocumentManagement.Viewers.UnhandledZoomMethod", mode);
			throw new InvalidOperationException(s);
		}
	}
}
