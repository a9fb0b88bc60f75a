/*
 * Runs a list of import modules in order, relays their progress through events and writes a text
 * report of all their messages. InternalImporter raises OnBegin, imports each module and raises
 * OnModuleChange after it. It then raises OnEcrireTrace, records the end time, writes the report
 * with the chosen writer and raises OnTerminate. Cancelling sets a flag read by per-module
 * progress handlers, so it reaches a module only when that module next reports progress. Disposing
 * the manager disposes every module.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
	public class ImportManager : IDisposable
	{
		// constantes

		private const string RepertoireSVG = "SVG";

		// attributs

		List<ImportModule> _modules;

		public List<ImportModule> Modules
		{
			get { return _modules; }
			private set { _modules = value; }
		}

		DateTime _dateDebutImport;

		DateTime _dateFinImport;

		bool _isCancel;

		// constructeur

		public ImportManager()
		{
			this.Modules = new List<ImportModule>();
			_isCancel = false;
		}

		// events & delegate

		public event EventHandler<ImportProgressionsEventArgs> OnProgression;

		void DoProgression(object sender, ImportProgressionsEventArgs e)
		{
			if (this.OnProgression != null)
			{
				OnProgression.Invoke(sender, e);
			}
		}

		public event EventHandler<ImportProgressionsEventArgs> OnModuleChange;

		void DoModuleChange(object sender, ImportProgressionsEventArgs e)
		{
			if (this.OnModuleChange != null)
			{
				OnModuleChange.Invoke(sender, e);
			}
		}

		public event EventHandler OnEcrireTrace;

		void DoEcrireTrace(object sender, EventArgs e)
		{
			if (this.OnEcrireTrace != null)
			{
				OnEcrireTrace.Invoke(sender, e);
			}
		}

		public event EventHandler<ImportProgressionsEventArgs> OnBegin;

		void DoBegin(object sender, ImportProgressionsEventArgs e)
		{
			if (this.OnBegin != null)
			{
				OnBegin.Invoke(sender, e);
			}
		}

		public event EventHandler OnTerminate;

		void DoTerminate(object sender, EventArgs e)
		{
			if (this.OnTerminate != null)
			{
				OnTerminate.Invoke(sender, e);
			}
		}

		// méthodes

		string RecupererMessageImport(string cle, object arg)
		{
			return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService." + cle, arg);
		}

		/// <summary>
		/// The report goes into the first module's directory; an empty result makes both report
		/// writers skip the file.
		/// </summary>
		public string IdentifierRepertoire()
		{
			if (this.Modules.FirstOrDefault() != null)
			{
				return this.Modules.First().Repertoire;
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the report path, or an empty string when there is no directory. The file name
		/// carries the current time in DateTimeHelper.DateTimeCourt format. The header gives the
		/// start time and dossier code before the Rapporter lines, and the end time closes the
		/// report.
		/// </summary>
		string EcrireTrace()
		{
			string repertoire = this.IdentifierRepertoire();
			string retour = string.Empty;
			
			// IW33289 - Ne pas ecrire le trace s'il n'y a pas de module (pas de repertoir)
			if (!string.IsNullOrEmpty(repertoire))
			{
				// Construction du rapport sous forme de fichier
				retour = Path.Combine(repertoire, string.Format("Rapport {0}.txt", DateTime.Now.ToString(DateTimeHelper.DateTimeCourt, CultureInfo.CurrentCulture)));

				using (StreamWriter sw = new StreamWriter(retour))

				{
					// rapport d'exécution
					sw.WriteLine(RecupererMessageImport("ImportDebutIntegration", _dateDebutImport.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)));
					// J'étais obligé d'aller chercher le nom dans le contexte et pas dans l'AdG, autrement il n'y avait "rien" dans les rapports d'import
					sw.WriteLine(RecupererMessageImport("ImportNomDossier", Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier));
					sw.WriteLine("—————————————————————————————————————");
					sw.WriteLine("");

					foreach (var ligne in this.Rapporter())
					{
						sw.WriteLine(ligne);
					}

					sw.WriteLine("");
					sw.WriteLine(RecupererMessageImport("ImportFinIntegration", _dateFinImport.ToString("dd/MM/yyyy HH:mm")));

					sw.Close();
				}
			}

			return retour;

		}

		/// <summary>
		/// Headerless variant: a new GUID names the file, which is written in code page 1251 in
		/// append mode. Returns its path, or an empty string when there is no directory.
		/// </summary>
		string EcrireTraceCosav()
		{
			string repertoire = this.IdentifierRepertoire();
			string retour = string.Empty;
			if (!string.IsNullOrEmpty(repertoire))
			{
				retour = Path.Combine(repertoire, Guid.NewGuid().ToString() + ".txt");

				using (StreamWriter sw = new StreamWriter(retour, true, Encoding.GetEncoding(1251)))
				{
					foreach (var ligne in this.Rapporter())
					{
						sw.WriteLine(ligne);
					}

					sw.Close();
				}
			}
			return retour;
		}

		/// <summary>
		/// Lazy: for each module it yields the localized name line, each formatted message, then a
		/// blank separator line, even when the module has no messages.
		/// </summary>
		public IEnumerable<string> Rapporter()
		{
			foreach (ImportModule module in Modules)
			{
				yield return RecupererMessageImport("ImportNomModule", module.NomModule);
				foreach (var ligne in module.Rapport.Formater())
				{
					yield return ligne;
				}
				yield return string.Empty;
			}
		}

        /// <summary>
        /// Requires at least one module. The start and end times bracket the module loop so both
        /// land in the report, and the path returned by delegateEcrireTrace is passed back to the
        /// caller.
        /// </summary>
        string InternalImporter(BusinessResult br, DelegateEcrireTrace delegateEcrireTrace)
		{
			// ignorer message (1)
			if (this.Modules.Count == 0)
			{
				throw new ArgumentNullException("this.Modules.Count == 0");
			}

			_dateDebutImport = DateTime.Now;
			string retour = string.Empty;

			ImportModule premierModule = this.Modules.First();
			DoBegin(this, new ImportProgressionsEventArgs(premierModule, Modules.IndexOf(premierModule) + 1, this.Modules.Count));

			using (List<ImportModule>.Enumerator enumerateur = this.Modules.GetEnumerator())
			{
				while (enumerateur.MoveNext())
				{
					ImportModule module = enumerateur.Current;
					// Each module gets its own handler, which adds its 1-based step and the module
					// count to its percentage. Once the manager is cancelled, the handler asks
					// that module to stop, so a module that never reports progress is not
					// cancelled.
					module.OnProgression += delegate (object sender, ImportProgressionEventArgs e)
					{
						DoProgression(this, new ImportProgressionsEventArgs(module, Modules.IndexOf(module) + 1, this.Modules.Count, e.Pourcentage));
						if (_isCancel)
						{
							module.AnnulerImporter();
						}
					};

					module.Importer(br);
					// Raised only after the module's Importer call has returned.
					DoModuleChange(this, new ImportProgressionsEventArgs(module, Modules.IndexOf(module) + 1, this.Modules.Count));
				}
			}  

			DoEcrireTrace(this, new EventArgs());

			_dateFinImport = DateTime.Now;

			retour = delegateEcrireTrace();

			DoTerminate(this, new EventArgs());

			return retour;
		}

		public string Importer(BusinessResult br)
		{
			return this.InternalImporter(br, EcrireTrace);
		}

		/// <summary>
		/// Single-module variant: exactly one module is required. After the headerless report is
		/// written, it counts the module's Erreur messages, moves its import file into SVG and
		/// returns the module's valid entity count.
		/// </summary>
		public string ImporterSAV(BusinessResult br, out int nbErreurs, out int nbEntiteValide)
		{
			// Ignorer message (1)
			if (this.Modules.Count != 1)
			{
				throw new InvalidOperationException("this.Modules.Count != 1");
			}
			string retour = this.InternalImporter(br, this.EcrireTraceCosav);

			ImportModule module = this.Modules.FirstOrDefault();

			// spécifique COSAV
			nbErreurs = module.Rapport.Where(m => m.Anomalie == EnumAnomalie.Erreur).Count();
			// The move follows the report so that a failed move can be appended to that same
			// report.
			this.DeplacerFichierImportDansRepertoireSVG(module.Fichier, retour);
			nbEntiteValide = module.NbEntiteValide;

			return retour;
		}

		#region méthodes privés (COSAV)


		private void RajouterTexteDansFichierTrace(string ligne, string nomFichier)
		{
			if (!string.IsNullOrEmpty(ligne))
			{
				using (StreamWriter sw = new StreamWriter(nomFichier, true, Encoding.GetEncoding(1251)))
				{
					sw.WriteLine(ligne);
					sw.Close();
				}
			}
		}

		/// <summary>
		/// For example C:\in\a.csv moves to C:\in\SVG\a.csv, and SVG is created if needed. An
		/// existing destination is deleted first because File.Move does not overwrite. Any failure
		/// is caught and written to the report instead of propagating.
		/// </summary>
		private void DeplacerFichierImportDansRepertoireSVG(string nomFichierImport, string nomFichierRapport)
		{
			try
			{
				string nomRepertoireSVG = Path.Combine(Path.GetDirectoryName(nomFichierImport), RepertoireSVG);
				string nomFichierDestinationSVG = Path.Combine(nomRepertoireSVG, Path.GetFileName(nomFichierImport));

				if (!Directory.Exists(nomRepertoireSVG))
				{
					Directory.CreateDirectory(nomRepertoireSVG);
				}

				if (File.Exists(nomFichierDestinationSVG))
				{
					File.Delete(nomFichierDestinationSVG);
				}
				File.Move(nomFichierImport, nomFichierDestinationSVG);
			}
			catch (Exception)
			{
				string ligne = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.DeplacementFichierVersRepertoireSVGImpossible", (Path.GetFileName(nomFichierImport)));
				this.RajouterTexteDansFichierTrace(ligne, nomFichierRapport);
			}
		}

		#endregion méthodes privés


		public void AnnulerImporter()
		{
			_isCancel = true;
		}

		#region IDisposable Membres

		/// <summary>
		/// Each module's Dispose closes its reject writer if one was opened.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (ImportModule module in Modules)
				{
					module.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion
	}
}
