/*
 * Shows an XPS file in a WPF DocumentViewer, with the base viewer class driving opening, closing,
 * paging, printing and zooming. OpenFile loads the package and keeps it in a field until CloseFile
 * detaches the document and closes it, so the two calls must alternate. Page changes in the viewer
 * are reported back as a one-based current page and a total. A file-format error during loading
 * does not fail the call: it leads to a dialog that can open a help page in the user's language.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using FwkRes = Lanlavik.FrameworkResources;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	/// <summary>
	/// Visualiseur natif pour documents XPS.
	/// </summary>
	public partial class InternalViewerForXps : InternalViewerBase
	{
		/// <summary>
		/// Package behind the displayed document, set only after a successful load and cleared by
		/// CloseFile.
		/// </summary>
		private XpsDocument xpsDocument;

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InternalViewerForXps" />.
		/// </summary>
		public InternalViewerForXps() : base(ViewerToolbarButtons.XpsButtons)
		{
			this.InitializeComponent();
			// Subscribed once here, so each page change in the viewer reaches OnPageChanged.
			this.xNativeViewer.PageViewsChanged += this.NativeViewer_PageViewsChanged;
		}

		void NativeViewer_PageViewsChanged(object sender, EventArgs e)
		{
			var viewer = (DocumentViewer)sender;
			int currentPage = 1;
			// A document with zero pages is still reported as one page, so the total is never
			// below 1.
			int totalPage = (viewer.PageCount > 0) ? viewer.PageCount : 1;

			if (viewer.PageViews.Count > 0)
			{
				// The first page view decides the current page, e.g. PageNumber 4 is reported as
				// page 5.
				var pageView = viewer.PageViews[0];

				// first: 0
				currentPage = pageView.PageNumber + 1;
			}

			this.OnPageChanged(currentPage, totalPage);
		}

		/// <summary>
		/// Méthode déclenchée lors de l'ouverture d'un fichier. Crée un <see cref="XpsDocument" />
		/// et le charge dans le visualiseur natif.
		/// </summary>
		protected virtual void InitializeDocument(string fileName)
		{
			// The package stays open while the document is shown, and is closed after an error.
			var xpsDoc = new XpsDocument(fileName, FileAccess.Read);
			{
				try
				{
					this.xNativeViewer.Document = xpsDoc.GetFixedDocumentSequence();
					// Stored only after the sequence is read, so the field never holds a package
					// that failed to load.
					this.xpsDocument = xpsDoc;
				}
				catch (FileFormatException ex)
				{
					// This error is handled here and not rethrown: the caller continues with
					// nothing displayed.
					xpsDoc.Close();
					Diagnostics.Trace.Write(
						ex,
						"Une correction manuelle est proposée au client",
						Diagnostics.TraceLevel.Verbose,
						Diagnostics.ExceptionUserImpact.ApplicationContinuedAfterDialogBox);

					// Deux choix possibles :
					//  1) ignorer le problème et ne rien charger
					//  2) renvoyer l'utilisateur vers un lien Microsoft
					var dbox = new Windows.Host.DialogButtonDescriptionCollection()
						{
							new Windows.Host.DialogButtonDescription()
								{
									Button = Windows.Host.DialogHostFlags.Custom1,
									Content = FwkRes.Instance.GetString("DocumentManagement.Viewers.XPS_DialogBoxError_Ignore"),
									Icon = Windows.Themes.ThemeHelper.FindResource("IconeAnnuler") as ImageSource,
									IsDefault = false,
									WindowDialogResult = false,
								},
							new Windows.Host.DialogButtonDescription()
								{
									Button = Windows.Host.DialogHostFlags.Custom2,
									Content = FwkRes.Instance.GetString("DocumentManagement.Viewers.XPS_DialogBoxError_UrlMicrosoft"),
									Icon = Windows.Themes.ThemeHelper.FindResource("Icone-359523B3") as ImageSource,
									IsDefault = true,
									WindowDialogResult = true,
								},
						};

					var dlgResult = DialogBox.Error(
						FwkRes.Instance.GetString("DocumentManagement.Viewers.XPS_DialogBoxError_Message", ex.Message),
						dbox);

					// Only the second, default button opens the link; Ignore or any other result
					// leaves the viewer empty.
					if (dlgResult == DialogResult.Custom2)
					{
						// Le lien est adapté à l'interface (IHM).
						string url = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr" ?
							"https://support.microsoft.com/fr-fr/topic/kb5022083-modification-de-la-fa%C3%A7on-dont-les-applications-wpf-restituent-les-documents-xps-a4ae4fa4-bc58-4c37-acdd-5eebc4e34556" :
							"https://support.microsoft.com/en-us/topic/kb5022083-change-in-how-wpf-based-applications-render-xps-documents-a4ae4fa4-bc58-4c37-acdd-5eebc4e34556";

						Process.Start(url);
					}
				}
				catch
				{
					// Any other exception still reaches the caller, after the package is closed.
					xpsDoc.Close();
					throw;
				}
			}
		}

		/// <see cref="InternalViewerBase.OpenFile" />
		protected override void OpenFile(string newFileName)
		{
			this.InitializeDocument(newFileName);
		}

		/// <see cref="InternalViewerBase.CloseFile" />
		protected override void CloseFile(string oldFileName)
		{
			// The document is detached first, so the viewer no longer refers to the package when
			// it is closed.
			this.xNativeViewer.Document = null;
			if (this.xpsDocument != null)
			{
				this.xpsDocument.Close();
				this.xpsDocument = null;
			}
		}

		/// <see cref="InternalViewerBase.GotoPage" />
		public override void GotoPage(int page)
		{
			// GoToPage takes a one-based number, the same numbering the page-changed handler
			// reports.
			this.xNativeViewer.GoToPage(page);
		}

		/// <see cref="InternalViewerBase.Print(ViewerPrintMode)" />
		public override void Print(ViewerPrintMode mode)
		{
			switch (mode)
			{
				case ViewerPrintMode.AllPages:
					// Native printing covers the whole document only; the current page and None go
					// to the base class.
					this.xNativeViewer.Print();
					break;
				case ViewerPrintMode.None:
				case ViewerPrintMode.CurrentPage:
				default:
					base.Print(mode);
					break;
			}
		}

		/// <see cref="InternalViewerBase.Zoom(ViewerZoomMode)" />
		public override void Zoom(ViewerZoomMode mode)
		{
			switch (mode)
			{
				case ViewerZoomMode.Fit:
					// Fit shows as many whole pages across as the viewer allows.
					this.xNativeViewer.FitToMaxPagesAcross();
					break;
				case ViewerZoomMode.FullWidth:
					this.xNativeViewer.FitToWidth();
					break;
				case ViewerZoomMode.In:
					this.xNativeViewer.IncreaseZoom();
					break;
				case ViewerZoomMode.Out:
					this.xNativeViewer.DecreaseZoom();
					break;
				case ViewerZoomMode.RealWidth:
					// Zoom is a percentage, so 100 is actual size.
					this.xNativeViewer.Zoom = 100.0;
					break;
				case ViewerZoomMode.None:
				// None and any unknown mode are left to the base class.
				default:
					base.Zoom(mode);
					break;
			}
		}
	}
}
