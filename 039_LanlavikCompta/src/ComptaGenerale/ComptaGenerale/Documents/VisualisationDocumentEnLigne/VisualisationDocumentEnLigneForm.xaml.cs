/*
 * Window that displays a document online. OuvrirVisualisationDocument sets it up in a fixed order:
 * it creates a module suited to the viewing mode, gives that module the context, loads it, then
 * shows the window on its own or in the document area. On closing, the module decides whether the
 * window may close. If it may not, a message is shown and the close is cancelled.
 */
using System.ComponentModel;
using System.Windows;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
	/// <summary>
	/// Logique d'interaction pour VisualisationDocumentEnLigneForm.xaml
	/// </summary>
	public partial class VisualisationDocumentEnLigneForm : Lanlavik.Progiciel.Windows.UIForm
	{
		/// <summary>
		/// Only Autonome gets VisualisationDocumentEnLigneModule; every other mode gets the
		/// dependent module. Module casts InternalModule to VisualisationDocumentEnLigneModule, so
		/// whichever module is created here must be of that type.
		/// </summary>
		private void InitializeModule(ContexteVisualisationDocumentEnLigne contexte)
		{
			if (contexte.ModeVisualisation == ModeVisualisationDocument.Autonome)
			{
				InternalModule = UIModuleFactory.CreateModule<VisualisationDocumentEnLigneModule>();
			}
			else
			{
				InternalModule = UIModuleFactory.CreateModule<VisualisationDocumentEnLigneDependantModule>();
			}
		}

		public VisualisationDocumentEnLigneModule Module
		{
			get { return (VisualisationDocumentEnLigneModule) InternalModule; }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public VisualisationDocumentEnLigneForm()
		{
			InitializeComponent();
			Closing += VisualisationDocumentEnLigneForm_Closing;
		}

		/// <summary>
		/// xViewerControl is closed only when the close is allowed. A refused close keeps both the
		/// window and the viewer open.
		/// </summary>
		private void VisualisationDocumentEnLigneForm_Closing(object sender, CancelEventArgs e)
		{
			if(Module.EstFermetureFenetreAutorisee())
			{
				e.Cancel = false;
				xViewerControl.Close();
			}
			else
			{
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm.FormClosing", MessageBoxButton.OK);
				e.Cancel = true;
			}
		}


		public void OuvrirVisualisationDocument(ContexteVisualisationDocumentEnLigne contexte)
		{
			InitializeModule(contexte);
			// The context must reach the module before LoadExecutedDefault runs, and
			// InitializeModule must come first so that Module is not null.
			Module.InitialiserContexteVisualisation(contexte);

			Module.Manager.LoadExecutedDefault(this);
			Afficher(contexte);
		}


		private void Afficher(ContexteVisualisationDocumentEnLigne contexte)
		{
			if (contexte.ModeVisualisation == ModeVisualisationDocument.Autonome)
			{
				this.Show();
			}
			else
			{
				// Non-autonomous mode shows the form inside the document area instead of as its
				// own window.
				this.Show(null, SwapperSelector.DocumentArea);
			}
		}


	}
}
