/*
 * Static helpers for integrating parameter packages. They build folder paths, either per version
 * under a base folder or per integration under the user temp folder, and delete folders
 * recursively. They also check file names against expected patterns, describe a file on disk for
 * an update report, and copy form and state identifiers out of a diffusion list. The methods keep
 * no state of their own, and SupprimerRepertoireTravail simply chains ObtenirRepertoireTravail
 * into SupprimerRepertoire.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages {
	public static class IntegrationParametrageRules {
		private const string NomRepertoireParDefaut = @"Parametrages_live";
		/// <summary>
		/// Only major and minor are used, so build and revision are ignored; for example, version
		/// 20.0.3 under base "C:\P" gives "C:\P\20.0".
		/// </summary>
		public static string ObtenirRepertoirePourVersionCourante(string repertoireBase, Version version) {
			return Path.Combine(repertoireBase, string.Format("{0}.{1}", version.Major, version.Minor));
		}

		/// <summary>
		/// The path depends only on the Guid, so the same integration id always yields the same
		/// folder, which lets a later cleanup step find it again.
		/// </summary>
		public static string ObtenirRepertoireTravail(Guid idIntegration) {
			return Path.Combine(Path.GetTempPath(), idIntegration.ToString());
		}

		public static void SupprimerRepertoireTravail(Guid idIntegration) {
			SupprimerRepertoire(ObtenirRepertoireTravail(idIntegration));
		}

		/// <summary>
		/// A missing folder is a no-op, while any exception from the recursive delete, such as a
		/// locked file, reaches the caller.
		/// </summary>
		public static void SupprimerRepertoire(string repertoire) {
			if (Directory.Exists(repertoire)) {
				Directory.Delete(repertoire, true);
			}
		}

		/// <summary>
		/// Only the end of the name is compared, ignoring case; version 20.1 requires a name ending
		/// in "V201.zip".
		/// </summary>
		public static bool ValiderNomFichierBBS(string fichier, Version version) {
			return fichier.EndsWith(string.Format("V{0}{1}.zip", version.Major, version.Minor), StringComparison.OrdinalIgnoreCase);
		}

		public static bool ValiderNomFichierMajResx(string fichier) {
			return Path.GetFileName(fichier).Equals("coMouResx.resx", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Création d'un fichier traitement manipulé
		/// </summary>
		/// <param name="fichier"></param>
		/// <returns></returns>
		public static FichierTraitementMaj ObtenirFichierTraitementMaj(string fichier) {
			// Reading Length throws FileNotFoundException when the file does not exist, and each
			// call gets a new Id.
			var file = new FileInfo(fichier);
			return new FichierTraitementMaj {
				Id = Guid.NewGuid(),
				DateFichier = file.LastWriteTime,
				NomFichier = Path.GetFileName(fichier),
				TailleFichier = (int)file.Length
			};
		}
		/// <summary>
		/// A list is replaced only when its source list has entries; otherwise the caller's
		/// reference is left as it was, possibly null. Each replacement is a new list, so earlier
		/// contents are never appended to.
		/// </summary>
		public static void RecupererIdentifiantsFormeEtEtat(ListeEtatFormeDiffusion contenuFichier, ref List<IdentifiantForme> listeIdFormeARemonter, ref List<IdentifiantEtat> listeIdEtatARemonter) {
			if (!contenuFichier.ListeEtat.IsNullOrEmpty()) {
				listeIdEtatARemonter = new List<IdentifiantEtat>();
				foreach (var etat in contenuFichier.ListeEtat) {
					listeIdEtatARemonter.Add(new IdentifiantEtat { PerimetreId = etat.PerimetreId, TypeEtat = etat.TypeEtat, Code = etat.Code });
				}
			}
			if (!contenuFichier.ListeForme.IsNullOrEmpty()) {
				listeIdFormeARemonter = new List<IdentifiantForme>();
				foreach (ParamForme forme in contenuFichier.ListeForme) {
					listeIdFormeARemonter.Add(new IdentifiantForme { PerimetreId = forme.PerimetreId, TypeForme = forme.TypeForme, Code = forme.Code });
				}
			}
		}

		/// <summary>
		/// Obtention du répertoire parametrages/... (dossier parent du répertoire param/20_0
		/// </summary>
		/// <param name="repertoireParam"></param>
		/// <returns></returns>
		public static string ObtenirRepertoireParametragesParDefaut(string repertoireParam) {
			// Climbs two levels from the given folder; for example "C:\App\param\20_0" gives
			// "C:\App\Parametrages_live". Parent is null near a drive root, which throws here.
			DirectoryInfo repAppRepertoireParam = new DirectoryInfo(repertoireParam);
			return Path.Combine(repAppRepertoireParam.Parent.Parent.FullName, NomRepertoireParDefaut);
		}
	}
}
