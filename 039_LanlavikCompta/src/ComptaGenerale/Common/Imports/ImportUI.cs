/*
 * Runs a single import module under a cancelable wait window and shows the resulting report.
 * Execute wires the manager's events to the progress bar and runs the import. In finally, it stops
 * the bar if OnTerminate did not and opens the report. When the import throws, pathFile stays null
 * and no report is shown.
 */
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public static class ImportUI
	{
		/// <summary>
		/// Reads the whole report into a comment view shown as a modal whose title includes the
		/// path; an empty path shows nothing.
		/// </summary>
		static void AfficherRapport(string pathFile)
		{
			if (string.IsNullOrEmpty(pathFile))
			{
				return;
			}

			string titre = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.FenetreRapportTitre", pathFile);

			using (StreamReader sr = new StreamReader(pathFile))
			{
				CommentaireVisuel commentaire = new CommentaireVisuel()
				{
					Commentaire = sr.ReadToEnd()
				};

				UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivatedAndTitle(commentaire, RightType.Update, titre);
			}
		}

		#region Méthodes publiques

		public static void Execute(ImportModule importModule, BusinessResult br)
		{
			string pathFile = null;
			Wait progressBar = new Wait();
			bool isProgressBarOpen = true;
			Wait.EnableWaitStatus();

			try
			{
				using (ImportManager manager = new ImportManager())
				{
					manager.OnProgression += delegate (object sender, ImportProgressionsEventArgs e)
					{
						// Position is the current module's own percentage, and each update is also
						// where a cancel click is passed on to the manager.
						progressBar.Position = e.Pourcentage;
						if (progressBar.CheckCancel())
						{
							manager.AnnulerImporter();
						}
					};

					manager.OnModuleChange += delegate (object sender, ImportProgressionsEventArgs e)
					{
						string message = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportWaitMessage", e.IndexEtapeCourante, e.NombreEtapes, e.ImportModule.NomModule);
						progressBar.Status = message;
					};

					manager.OnBegin += delegate (object sender, ImportProgressionsEventArgs e)
					{
						string message = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportWaitMessage", e.IndexEtapeCourante, e.NombreEtapes, e.ImportModule.NomModule);

						progressBar.Start(WaitOptions.Cancelable, ImportProgressionsEventArgs.PourcentageTotal,
							ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportationCSV"), message);
					};
					manager.OnTerminate += delegate (object sender, EventArgs e)
					{
						progressBar.Stop();
						// Tells finally that the bar is already stopped, so Stop is not called
						// twice.
						isProgressBarOpen = false;
					};

					manager.OnEcrireTrace += delegate (object sender, EventArgs e)
					{
						// Fills the bar once all modules are done, while the report is being
						// written.
						progressBar.Progress(progressBar.MaximumStep);
					};

					manager.Modules.Add(importModule);

					pathFile = manager.Importer(br);
				}
			}
			finally
			{
				Wait.DisableWaitStatus();
				if (null != progressBar && isProgressBarOpen)
				{
					progressBar.Stop();
				}

				AfficherRapport(pathFile);
			}
		}

		#endregion
	}
}
