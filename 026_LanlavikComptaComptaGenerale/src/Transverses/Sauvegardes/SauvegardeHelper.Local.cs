using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
	/// <summary>
	/// <see cref="SauvegardeHelper"/> est une classe utilitaire permettant de manipuler les fichiers de sauvegarde d'un dossier.
	/// <para>Elle fournit un ensemble de méthodes permettant notamment d'obtenir la liste des sauvegardes d'un dossier ainsi que la date de celles-ci.</para>
	/// </summary>
	public static partial class SauvegardeHelper
	{
		#region METHODES PUBLIQUES - 

		/// <summary>
		/// Donne le chemin à utiliser en local comme répertoire de paramétrage.
		/// </summary>
		/// <param name="sousRepertoireIntegrationAuto">vaut vrai si le sous repertoire à complèter est le répertoire auto de sauvegarde.</param>
		/// <param name="prefSvg">Les preférences de sauvegarde serveur.</param>
		/// <param name="dataBaseName">Le nom de la base.</param>
		/// <param name="serviceParamsDirectoryPath">Le nom du service.</param>
		/// <param name="dataBaseDirectoryPath">Le chemin de la base.</param>
		/// <returns>le chemin de paramétrage.</returns>
		public static string ObtenirRepertoireLocalDeSauvegarde(
			bool sousRepertoireIntegrationAuto,
			CO_PrefSvg prefSvg,
			string dataBaseName,
			string serviceParamsDirectoryPath,
			string dataBaseDirectoryPath)
		{
			string repertoireLocal = ObtientRepertoireLocalRacineDeSauvegardeV2(out TypeSousRepertoire typeSousRepSauvegarde, prefSvg, dataBaseName, serviceParamsDirectoryPath, dataBaseDirectoryPath);
			if (sousRepertoireIntegrationAuto)
			{
				// Integration backups always go into the fixed "AIntegrer" subfolder, whatever
				// subfolder type the preferences set.
				repertoireLocal = AjouteSousRepertoireLocalDeSauvegarde(repertoireLocal, SousRepertoireIntegrationAuto);
			}
			else
			{
				switch (typeSousRepSauvegarde)
				{
					case TypeSousRepertoire.Mois:
						repertoireLocal = AjouteSousRepertoireLocalDeSauvegarde(repertoireLocal, ExtraireMoisSauvegarde(DateTime.Now));
						break;
					case TypeSousRepertoire.Jour:
						// The day name and the date folder depend on the current culture and local
						// time. For example a Tuesday gives "mardi" under a French culture.
						repertoireLocal = AjouteSousRepertoireLocalDeSauvegarde(repertoireLocal, String.Format(CultureInfo.CurrentCulture, "{0:dddd}", DateTime.Now));
						break;
					case TypeSousRepertoire.DateDuJour:
						repertoireLocal = AjouteSousRepertoireLocalDeSauvegarde(repertoireLocal, String.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", DateTime.Now));
						break;
					case TypeSousRepertoire.RepertoireRacine:
					default:
						// Even with no subfolder, the root is created when it does not exist.
						repertoireLocal = AjouteSousRepertoireLocalDeSauvegarde(repertoireLocal, String.Empty);
						break;
				}
			}
			return repertoireLocal;
		}

		/// <summary>
		/// Donne le chemin à utiliser en local comme répertoire de paramétrage.
		/// </summary>
		/// <param name="sousRepertoireIntegrationAuto">vaut vrai si le sous repertoire à complèter est le répertoire auto de sauvegarde.</param>
		/// <param name="prefSvg">Les preférences de sauvegarde serveur.</param>
		/// <param name="dataBaseName">Le nom de la base.</param>
		/// <returns>le chemin de paramétrage.</returns>
		public static string ObtenirRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto, CO_PrefSvg prefSvg, string dataBaseName)
		{
			// on passe par la configuration utilisée dans le 5.2 lors de l'appel asynchrone.
			return ObtenirRepertoireLocalDeSauvegarde(sousRepertoireIntegrationAuto, prefSvg, dataBaseName, Configuration.SetupParameters.Default.Service.ServicesParamsDirectoryPath, Configuration.SetupParameters.Default.Service.DatabaseDirectoryPath);
		}

		/// <summary>
		/// Donne le chemin du répertoire de base sur le poste serveur.
		/// </summary>
		/// <param name="dataBaseName">le nom de la base de donnée.</param>
		/// <param name="serviceParamsDirectoryPath">le nom du service serveur locale.</param>
		/// <param name="dataBaseDirectoryPath">le chemin de la base de données local.</param>
		/// <returns>Le chemin de base de base.</returns>
		public static string ObtenirCheminRepertoireBaseWF(string dataBaseName, string serviceParamsDirectoryPath, string dataBaseDirectoryPath)
		{
			string repertoireBaseWF = string.Empty;

			// A database name ending in .GI or .CO is a file path, and its directory is used as
			// the base.
			if (!string.IsNullOrEmpty(dataBaseName) && (dataBaseName.EndsWith(".GI", StringComparison.CurrentCultureIgnoreCase) || dataBaseName.EndsWith(".CO", StringComparison.CurrentCultureIgnoreCase)))
			{
				repertoireBaseWF = Path.GetDirectoryName(dataBaseName);
			}
			else if (string.IsNullOrEmpty(dataBaseDirectoryPath) || dataBaseDirectoryPath.Equals("default"))
			{
				if (!string.IsNullOrEmpty(serviceParamsDirectoryPath))
				{
					repertoireBaseWF = Path.GetDirectoryName(serviceParamsDirectoryPath);
				}
			}
			else
			{
				string repSource = dataBaseDirectoryPath;
				// The trailing separator makes GetDirectoryName return the folder itself, and the
				// base is then its parent. For example "D:\Base\Data" gives "D:\Base".
				if (!repSource.EndsWith(@"\", StringComparison.CurrentCultureIgnoreCase))
				{
					repSource += @"\";
				}
				repertoireBaseWF = Directory.GetParent(Path.GetDirectoryName(repSource)).FullName;
			}

			return repertoireBaseWF;
		}

		#endregion

		#region METHODES PRIVEES - Outils

		/// <summary>
		/// Donne le chemin du répertoire de récéption des paramètres de sauvegarde.
		/// </summary>
		/// <param name="typeSousRepSauvegarde">Le type de sous répertoire de sauvegarde spécifié dans les préférences.</param>
		/// <param name="prefSvg">Les préférences de sauvegarde.</param>
		/// <param name="dataBaseName">Le nom de la base.</param>
		/// <param name="serviceParamsDirectoryPath">Le nom du service.</param>
		/// <param name="dataBaseDirectoryPath">Le chemin de la base.</param>
		/// <returns>le chemin du répertoire de récéption des paramètres de sauvegarde.</returns>
		private static string ObtientRepertoireLocalRacineDeSauvegardeV2(out TypeSousRepertoire typeSousRepSauvegarde, CO_PrefSvg prefSvg, string dataBaseName, string serviceParamsDirectoryPath, string dataBaseDirectoryPath)
		{
			string repertoireLocal = prefSvg?.SvgRepertoireLocal;
			// A null preference or an unset subfolder type defaults to the storage root.
			typeSousRepSauvegarde = prefSvg == null || !prefSvg.SvgSousRepertoire.HasValue ? TypeSousRepertoire.RepertoireRacine : prefSvg.SvgSousRepertoire.Value;
			if (string.IsNullOrEmpty(repertoireLocal))
			{
				repertoireLocal = ObtenirCheminRepertoireSauveParDefaut(dataBaseName, serviceParamsDirectoryPath, dataBaseDirectoryPath);
			}
			return repertoireLocal;
		}

		/// <summary>
		/// Donne le chemin du répertoire de sauvegarde par défaut par rapport à la base courante.
		/// </summary>
		/// <param name="dataBaseName">le nom de la base.</param>
		/// <param name="serviceParamsDirectoryPath">le nom du service serveur.</param>
		/// <param name="dataBaseDirectoryPath">le chemin de la base locale.</param>
		/// <returns>le chemin du répertoire de sauvegarde par défaut par rapport à la base courante.</returns>
		private static string ObtenirCheminRepertoireSauveParDefaut(string dataBaseName, string serviceParamsDirectoryPath, string dataBaseDirectoryPath)
		{
			string defaultPath = ObtenirCheminRepertoireBaseWF(dataBaseName, serviceParamsDirectoryPath, dataBaseDirectoryPath);

			// When no base folder can be derived, the assembly folder is used and an error is
			// traced, so backups still get a "Sauve" location.
			if (string.IsNullOrEmpty(defaultPath))
			{
				defaultPath = PathUtils.GetCurrentAssemblyPath();
				Trace.WriteLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurRechercheRepertoireSauvegarde", defaultPath), TraceLevel.Error);
			}
			return Path.Combine(defaultPath, SousRepertoireSauvegarde);
		}

		#endregion
	}
}
