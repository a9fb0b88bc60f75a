/*
 * Imports the chosen files one after another, using a new ImportFichierIPAClient for each file.
 * Each file's result is merged into one BusinessResult. The gauge advances one step per file and
 * is stopped in finally, even if an import throws. An empty array imports nothing and returns a
 * new, empty result.
 */
using System.IO;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Orchestrateur des imports des fichiers IPA
	/// </summary>
	public class OrchestrateurImportFichierIPA
	{
		/// <summary>
		/// Importer les fichier IPA
		/// </summary>
		/// <param name="listeFichier">Liste des fichiers</param>
		/// <returns>Résultat cumulé des imports</returns>
		public BusinessResult ImporterFichierIPA(string[] listeFichier)
		{
			var resultImport = new BusinessResult();
			var progressBar = new Wait();
			try
			{
				progressBar.Start(WaitDialogMode.Jauge, WaitOptions.None, listeFichier.Count(), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierParametrable.TitreProgressBar"));
				foreach (var fichier in listeFichier)
				{
					progressBar.Status = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierParametrable.EtapeProgressBar", Path.GetFileName(fichier));
					// Merging keeps going after a failed file, so later files are still imported.
					resultImport.Merge(new ImportFichierIPAClient().ImporterFichier(fichier));
					progressBar.ProgressOne();
				}
			}
			finally
			{
				progressBar.Stop();
			}
			return resultImport;
		}
	}
}
