using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
	/// <summary>
	/// <see cref="SauvegardeHelper"/> est une classe utilitaire permettant de manipuler les fichiers de sauvegarde d'un dossier.
	/// <para>Elle fournit un ensemble de méthodes permettant notamment d'obtenir la liste des sauvegardes d'un dossier ainsi que la date de celles-ci.</para>
	/// </summary>
	public static partial class SauvegardeHelper
	{
		#region CONSTANTES

		/// <summary>
		/// Format des noms de fichiers de l'archive de base du dossier
		/// </summary>
		public static readonly string FormatageRepertoireDossierNatif = "B{0}.{1}W";

		/// <summary>
		/// Fin de l'extension de fichier de sauvegarde de Winlib ou Windev
		/// </summary>
		public static readonly string ExtensionFichierSauvegardeNative = ".SVG";

		/// <summary>
		/// Format des noms de fichiers de l'archive de base du dossier
		/// </summary>
		public static readonly string MasqueFichierSauvegardeNative = "*.SVG";

		/// <summary>
		/// Format des noms de fichiers de sauvegarde du dossier : commence par le code compta puis un delimiteur suivi d'un ou plusieurs caractères
		/// </summary>
		public static readonly string MasqueFormatFichierSauvegarde = "^{0}-.+.$";

		/// <summary>
		/// Format des noms de fichiers de sauvegarde pour RelevesBancaires du dossier
		/// </summary>
		public static readonly string MasqueFormatFichierSauvegardeRelevesBancaires = "^{0}-.+.$";

		/// <summary>
		/// Format des noms de fichiers de sauvegarde du dossier au format Exp
		/// </summary>
		public static readonly string MasqueFormatFichierSauvegardeFiltre = "^.+{0}.{1}$";

		/// <summary>
		/// Format des noms de fichiers du répertoire de l'archive de base du dossier
		/// </summary>
		public static readonly string FormatageRepertoireSauvegardeNative = "B{0}.{1}W";

		/// <summary>
		/// Format des noms de fichiers de l'archive de base du dossier
		/// </summary>
		public static readonly string FormatageFichierSauvegardeNative = "B{0}.SVG";

		/// <summary>
		/// Format du nom du fichier contenu dans le fichier sauvegarde de Winlib ou Windev.
		/// </summary>
		public static readonly string FormatageFichierContenu = "{0}{1}";

		/// <summary>
		/// Format des noms d'entrées dans le fichier de sauvegarde de Winlib ou Windev d'une archive
		/// </summary>
		public static readonly string FormatageFichierDansArchive = "{0}/{1}";

		/// <summary>
		/// Format des correspondances d'un fichier contenu dans la sauvegarde de Winlib ou Windev pour les fichiers à ajouter au fichier SVG
		/// </summary>
		public static readonly string FormatageContenu = "{0},c,{1}";

		/// <summary>
		/// Suffixe de nom de répertoire pour fichier de sauvegarde de Winlib ou Windev
		/// </summary>
		public static readonly string MasqueRepertoireSauvegardeNative = ".*W";

		/// <summary>
		/// Fin des noms des fichiers contenu
		/// </summary>
		public static readonly string ExtensionFichierConteu = ".BELLATRO";

		/// <summary>
		/// Format du nom du fichier contenu dans le fichier sauvegarde de Winlib ou Windev.
		/// </summary>
		public static readonly string MasqueFichierContenu = "*WDSYS.BELLATRO";

		/// <summary>
		/// Format du nom du fichier contenu dans le fichier sauvegarde de Winlib ou Windev.
		/// </summary>
		public static readonly string FinFichierContenu = "WDSYS.BELLATRO";

		/// <summary>
		/// Préfixe des schémas provenant du fichier de sauvegarde
		/// </summary>
		public static readonly string PrefixeSchemaSvg = "SVG_";

		/// <summary>
		/// Nom en dur des fichiers d'entrées contenant les iframes et hproject des autres schémas à supprimer.
		/// </summary>
		public static readonly string NomArchiveAutre = "AUTRE.SVI";

		/// <summary>
		/// Balise de fin de namespace dans l'entête du fichier de conf SVG.
		/// </summary>
		public static readonly string BaliseAutre = "[AUTRES]";

		/// <summary>
		/// Extension CFONB des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionCFONB = ".CFONB";

		/// <summary>
		/// Extension OFX des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionOFX = ".OFX";

		/// <summary>
		/// Extension EGE des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionEGE = ".EGE";

		/// <summary>
		/// Extension FAC des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionFAC = ".FAC";

		/// <summary>
		/// Extension ITB des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionITB = ".ITB";

		/// <summary>
		/// Extension RIB des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionRIB = ".RIB";

		/// <summary>
		/// Extension WEZ des fichiers des Relevés Bancaires.
		/// </summary>
		public static readonly string ExtensionWEZ = ".WEZ";

		/// <summary>
		/// Nom du concept des domaines autorisés pour le paramétrage
		/// </summary>
		public static readonly string ConceptDomaineAutoriseParametrage = "CO.DomaineAutoriseParametrage";

		/// <summary>
		/// Nom de fichier du prototype dans l'archive
		/// </summary>
		public static readonly string FichierDomaineAutoriseParametrage = "CO.DomaineAutoriseParametrage.idc";

		/// <summary>
		/// Nom de colonne du domaine d'origine dans le prototype SVG
		/// </summary>
		public static readonly string ColonneSvgDomaineAutoriseParametrageDomaineId = "DomaineId";

		/// <summary>
		/// Nom de colonne du domaine d'autorisé dans le prototype SVG
		/// </summary>
		public static readonly string ColonneSvgDomaineAutoriseParametrageDomaineAutoriseId = "DomaineAutoriseId";

		/// <summary>
		/// Nom de colonne du libellé dans le prototype SVG
		/// </summary>
		public static readonly string ColonneSvgDomaineAutoriseParametrageLibelle = "Libelle";

		/// <summary>
		/// Nom de colonne dossier étalon dans le prototype SVG
		/// </summary>
		public static readonly string ColonneSvgDomaineAutoriseParametrageEstDossierEtalon = "EstDossierEtalon";

		/// <summary>
		/// Nom de colonne étalon Isarevisé dans le prototype SVG
		/// </summary>
		public static readonly string ColonneSvgDomaineAutoriseParametrageEstIsarevise = "EstIsarevise";

		/// <summary>
		/// Balise indiquant la remonté.
		/// </summary>
		public static readonly string FlagRemonteeSVG = "R";

		/// <summary>
		/// Nom du sous repertoire local des sauvegardes d'integration automatique.
		/// </summary>
		public static readonly string SousRepertoireIntegrationAuto = "AIntegrer";

		#endregion

		#region ATTRIBUTS PRIVES

		/// <summary>
		/// Date de référence spécifique dans les fichiers.
		/// </summary>
		private static DateTime ReferenceDateNative = new DateTime(1900, 12, 31, 0, 0, 0);

		/// <summary>
		/// Cache des dernières sauvegardes par codeDossier.
		/// </summary>
		private static Cache<string, SauvegardeDossier> _cacheLastSauvegardeParCode = new Cache<string, SauvegardeDossier>();

		/// <summary>
		///  Numéro de la ligne de date dans les fichiers de description de sauvegarde.
		/// </summary>
		public static readonly int LigneInfoDate = 2;

		/// <summary>
		/// Numéro de la ligne d'heure dans les fichiers de description de sauvegarde.
		/// </summary>
		public static readonly int LigneInfoHeure = 3;

		/// <summary>
		/// Numéro de la ligne d'info dossier dans les fichiers de description de sauvegarde.
		/// </summary>
		public static readonly int LigneInfoDossier = 7;

		/// <summary>
		/// Indique si seuls les fichiers svg sont pris en compte lors de la recherche des sauvegardes
		/// </summary>
		private static bool _onlySvgFile = true;

		/// <summary>
		/// Masque d'un dossier à toutes les sauvegardes
		/// </summary>
		private const string MasqueToutDossiers = "*";

		#endregion

		#region PROPRIETES APPLICATIVES

		/// <summary>
		/// Nom de sous-répertoire de sauvegarde du dossier.
		/// </summary>
		public static readonly string SousRepertoireSauvegarde = "Sauve";

		/// <summary>
		/// Le LieuStockage des fichiers de sauvegarde qui a été utilisé en dernier pour le remplissage du cache pour optimisation de performance
		/// </summary>
		public static string LieuStockageCacheCourant { get; set; }

		/// <summary>
		/// Délégué sur la commande permettant d'effectuer une sauvegarde du dossier
		/// C'est la gestion applicative qui insère ce délégué de façon asynchrone
		/// </summary>
		public static ICommand CommandeSauvegarde { get; set; }

		/// <summary>
		/// Délégué sur la commande permettant de restaurer une sauvegarde du dossier
		/// C'est la gestion applicative qui insère ce délégué de façon asynchrone
		/// </summary>
		public static ICommand CommandeRestauration { get; set; }

		/// <summary>
		/// Indique si seuls les fichiers svg sont pris en compte lors de la recherche des sauvegardes, sans les répertoires.
		/// </summary>
		public static Boolean OnlySvgFile
		{
			get
			{
				return _onlySvgFile;
			}
			set
			{
				_onlySvgFile = value;
			}
		}

		/// <summary>
		/// Indique si un traitement des documents associés doit être effectué générant l'ajout ou la récupération de fichiers
		/// ou bien si une recherche parmi les fichiers analytiques lié au dossier doit être faite lors de la restauration pour un prototype Winlib ou Windev.
		/// </summary>
		/// <remarks>
		/// Au moment de la sauvegarde le traitement est effectué pour tous les documents associés un traitement étant fait uniquement sur ceux non aux normes CompteNet V4
		/// les normes V4 étant les versions 14.0 ou supérieures.<br/>
		/// Au moment de la restauration le traitement est effectué pour les documents associés dont la version du dossier source est la 14.0.0.0 ou supérieures.
		/// </remarks>
		public static bool AjoutOuRemonteDocsAssocies { get; set; }

		#endregion

		#region METHODES PUBLIQUES - 

		/// <summary>
		/// Lecture sur recherche de dernière sauvegarde de sauvegarde en cache pour le code dossier et le lieu de stockage
		/// </summary>
		/// <param name="codeDossier">
		/// Code du dossier pour lequel il faut effectuer la recherche des sauvegardes.
		/// </param>
		/// <param name="lieuStockage">
		/// Lieu de stockage des sauvegardes.
		/// </param>
		/// <returns> Le <see cref="BusinessResult"/> avec en valeur le tableau des informations des sauvegardes correspondant au code dossier et au lieu de stockage.</returns>
		public static BusinessResult<SauvegardeDossier> DerniereSauvegardeEnCacheParCode(string codeDossier, string lieuStockage)
		{
			BusinessResult<SauvegardeDossier> result = new BusinessResult<SauvegardeDossier>();

			//réinitialisation du cache si le lieu de stockage a changé
			if (String.IsNullOrEmpty(LieuStockageCacheCourant) || !LieuStockageCacheCourant.Equals(lieuStockage, StringComparison.OrdinalIgnoreCase))
			{
				ClearCache();
				LieuStockageCacheCourant = lieuStockage;
			}

			lock (_cacheLastSauvegardeParCode)
			{
				//le cache est soit vide soit incomplet
				if (!_cacheLastSauvegardeParCode.ContainsByTechnicalKey(codeDossier))
				{
					//si le cache a déjà été chargé dans la session
					//et que le dossier n'existe pas c'est qu'il n'a pas de fichier de svg correspondant
					//on ne fait pas de recherche hors cache
					if (_cacheLastSauvegardeParCode.State == CacheState.Empty)
					{
						result = ObtientDerniereSauvegardeHorsCache(codeDossier, LieuStockageCacheCourant);
						// A folder with no backup is not cached, so it is searched again on every
						// call until a bulk fill happens.
						if (result.IsSuccess && result.Value != null)
						{
							_cacheLastSauvegardeParCode.Add(codeDossier, result.Value);
						}
					}
				}
				else
				{
					result.Value = _cacheLastSauvegardeParCode.GetByTechnicalKey(codeDossier);
				}
			}
			return result;
		}

		public static void ClearCache()
		{
			lock (_cacheLastSauvegardeParCode)
			{
				_cacheLastSauvegardeParCode.Clear();
			}
		}

		/// <summary>
		/// Lecture sur recherche de dernières sauvegardes par code dossier et lieu de stockage.
		/// </summary>
		/// <param name="lieuStockage">
		/// Lieu de stockage des sauvegardes.
		/// </param>
		/// <returns> Le <see cref="BusinessResult"/> avec en valeur le tableau des informations des dernières des sauvegardes par dossier correspondant au code dossier et au lieu de stockage.</returns>
		public static BusinessResult<Dictionary<string, SauvegardeDossier>> DernieresSauvegardesEnCacheParCode(string lieuStockage)
		{
			BusinessResult<Dictionary<string, SauvegardeDossier>> result = new BusinessResult<Dictionary<string, SauvegardeDossier>>();

			//réinitialisation du cache si le lieu de stockage a changé
			if (String.IsNullOrEmpty(LieuStockageCacheCourant) || !LieuStockageCacheCourant.Equals(lieuStockage, StringComparison.OrdinalIgnoreCase))
			{
				ClearCache();
				LieuStockageCacheCourant = lieuStockage;
			}

			lock (_cacheLastSauvegardeParCode)
			{
				//le cache est soit incomplet soit vide
				if (_cacheLastSauvegardeParCode.State != CacheState.Loaded)
				{
					try
					{
						result = ObtientDerniereSauvegardesHorsCache(LieuStockageCacheCourant);
						// The search result can be a success yet hold partial data, because errors
						// raised inside the predicate are merged into it.
						if (result.IsSuccess && result.Value != null)
						{
							//incomplet
							foreach (var element in result.Value)
							{
								if (_cacheLastSauvegardeParCode.ContainsByTechnicalKey(element.Key))
								{
									_cacheLastSauvegardeParCode.RemoveByTechnicalKey(element.Key);
								}
								_cacheLastSauvegardeParCode.Add(element.Key, element.Value);
							}
						}
					}
					finally
					{
						//vide
						_cacheLastSauvegardeParCode.State = result.IsSuccess ? CacheState.Loaded : CacheState.Empty;
					}
				}
				else
				{
					//complet
					result.Value = new Dictionary<string, SauvegardeDossier>();
					// The cache is copied into a new dictionary, so callers cannot mutate the
					// cached entries through the result.
					foreach (var element in _cacheLastSauvegardeParCode.TechnicalKeys)
					{
						result.Value.Add(element, _cacheLastSauvegardeParCode.GetByTechnicalKey(element));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Effectue la sauvegarde du dossier passé en paramètre.
		/// </summary>
		/// <param name="codeDossier">Code du dossier à sauvegarder.</param>
		/// <param name="lieuStockage"> Chemin du répertoire où doit être déposer le fichier de sauvegarde.</param>
		/// <param name="preferencesSVG">Charge l'ensemble des préférences des sauvegardes liées au module</param>
		/// <returns>
		/// Le <see cref="BusinessResult"/> avec, si la sauvegarde a réussi,
		/// en <see cref="BusinessResult.Value"/> les informations de la sauvegarde.
		/// </returns>
		/// <remarks>La méthode effectue l'envoi de la commande au MetaProcess, en attente de traiter la demande d'ouverture d'un dossier.</remarks>
		public static BusinessResult<SauvegardeDossier> CreerSauvegardeDossierAJour(string codeDossier, string lieuStockage, CO_PrefSvg preferencesSVG)
		{
			BusinessResult<SauvegardeDossier> returned = new BusinessResult<SauvegardeDossier>();
			// Always requests a backup meant for transfer, without reopening the folder
			// afterwards. preferencesSVG is not used.
			BusinessResult<FileInfo> businessResult = CreerSauvegardeDossier(codeDossier, lieuStockage, false, true);

			returned.Merge(businessResult);
			if (returned.IsSuccess && businessResult.Value != null)
			{
				returned.Value = new SauvegardeDossier()
				{
					CodeDossier = codeDossier,
					DateCreation = DateTime.Now,
					InfosSauvegarde = businessResult.Value
				};
			}

			return returned;
		}

		/// <summary>
		/// Ajoute la liste des fichiers passés en paramètre au répertoire source, contenu dans le fichier SVG sauvegarde déjà chargé dans le metaprocess.
		/// </summary>
		/// <param name="codeDossier">Le code du dossier.</param>
		/// <param name="repertoireSauvegarde">Le répertoire source de la sauvegarde.</param>
		/// <param name="fichiersAAjouter">La liste des fichiers à ajouter.</param>
		/// <returns>Le <see cref="BusinessResult"/> avec, si l'ajout a réussi.</returns>
		public static Lanlavik.Data.BusinessResult AjouterFichiersDansArchive(string codeDossier, string repertoireSauvegarde, List<FileInfo> fichiersAAjouter)
		{
			BusinessResult returned = new BusinessResult();

			// Empty or null inputs are not an error. The method returns success without doing
			// anything, and a null list throws here.
			if (!string.IsNullOrEmpty(codeDossier) && !string.IsNullOrEmpty(repertoireSauvegarde) && fichiersAAjouter.Count > 0)
			{
				string fichierNomSvg = string.Format(CultureInfo.CurrentCulture, FormatageFichierSauvegardeNative, codeDossier);
				string fichierSvgSource = System.IO.Path.Combine(repertoireSauvegarde, fichierNomSvg);

				if (System.IO.File.Exists(fichierSvgSource) && Ionic.Zip.ZipFile.IsZipFile(fichierSvgSource))
				{
					string fichierContenu = string.Format(CultureInfo.CurrentCulture, FormatageFichierContenu, "CO", FinFichierContenu);
					string repertoireDossierNatif = string.Format(CultureInfo.CurrentCulture, FormatageRepertoireDossierNatif, codeDossier, "CO");

					// echo Nom de l'archive SVG CO
					string entreArchiveContenuFichierSVGSource = string.Format(CultureInfo.CurrentCulture, FormatageFichierDansArchive, repertoireDossierNatif, NomArchiveAutre);
					// echo Fichier contenu de l'archive SVG CO
					string entreArchiveContenuEntreeArchivesFichierSVGSource = string.Format(CultureInfo.CurrentCulture, FormatageFichierDansArchive, repertoireDossierNatif, fichierContenu);

					string fichierArchiveExtraite = System.IO.Path.Combine(repertoireSauvegarde, repertoireDossierNatif, NomArchiveAutre);
					string fichierContenuExtrait = System.IO.Path.Combine(repertoireSauvegarde, repertoireDossierNatif, fichierContenu);

					try
					{
						using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(fichierSvgSource))
						{
							//on commence par extraire l'archive des autres schémas de la racine du fichier SVG
							ExtraireFichier(zip, entreArchiveContenuFichierSVGSource, repertoireSauvegarde);

							//on extrait aussi le fichier de contenu des archives à ajouter.
							ExtraireFichier(zip, entreArchiveContenuEntreeArchivesFichierSVGSource, repertoireSauvegarde);

							if (System.IO.File.Exists(fichierContenuExtrait) && System.IO.File.Exists(fichierArchiveExtraite) && Ionic.Zip.ZipFile.IsZipFile(fichierArchiveExtraite))
							{
								//on charge le fichier contenu en memoire
								List<string> linesList = System.IO.File.ReadAllLines(fichierContenuExtrait).ToList();

								//on repere la position pour l'insertion des chemins des fichiers des skoms externes
								int indexBaliseAutre = linesList.FindIndex((string o) => { return o.Equals(BaliseAutre); });

								// Without the [AUTRES] marker there is nowhere to insert the
								// lines, so nothing is written.
								if (indexBaliseAutre >= 0)
								{
									using (Ionic.Zip.ZipFile zipAutre = new Ionic.Zip.ZipFile(fichierArchiveExtraite))
									{
										string ligneContenu = string.Empty;
										for (int i = 0; i < fichiersAAjouter.Count; i++)
										{
											// Each file is placed at the root of the AUTRE.SVI
											// archive, replacing any entry with the same name.
											zipAutre.UpdateFile(fichiersAAjouter[i].FullName, "");

											//ajout de la ligne du fichier dans le fichier contenu.
											ligneContenu = string.Format(CultureInfo.CurrentCulture, FormatageContenu, fichiersAAjouter[i].Name, NomArchiveAutre);
											// A line already present is not added again, but the
											// file itself is still refreshed in the archive above.
											if (linesList.Contains(ligneContenu)) continue;
											// The insertion index keeps adding i even when a
											// duplicate was skipped, so skipped files leave the
											// new lines at positions shifted from the marker.
											linesList.Insert(indexBaliseAutre + i + 1, ligneContenu);
										}
										zipAutre.Save(fichierArchiveExtraite);
									}

									System.IO.File.WriteAllLines(fichierContenuExtrait, linesList.ToArray());

									//on ajoute l'archive et le fichier contenu mis à jour dans le fichier SVG de la sauvegarde.
									zip.UpdateFile(fichierArchiveExtraite, repertoireDossierNatif);
									zip.UpdateFile(fichierContenuExtrait, repertoireDossierNatif);
									zip.Save(fichierSvgSource);
								}
							}
						}
					}
					catch (IOException)
					{
						//on ne renvoie pas d'erreur pour permettre de continuer le traitement
					}
					finally
					{
						//on supprime le répertoire extrait du fichier SVG
						if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fichierArchiveExtraite)))
						{
							System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(fichierArchiveExtraite), true);
						}
					}
				}
			}

			return returned;
		}

		// Extrait le fichier issu de l'archive du fichier SVG dans le répertoire de sauvegarde, cela facilite la suppression à la fin de la transaction.
		private static void ExtraireFichier(Ionic.Zip.ZipFile zip, string archiveAExtraire, string repertoireSauvegarde)
		{
			if (zip.ContainsEntry(archiveAExtraire))
			{
				// The entry name comparison is exact and case-sensitive, and extraction overwrites
				// any leftover file from an earlier run.
				zip.Entries.First(o => o.FileName.Equals(archiveAExtraire)).Extract(repertoireSauvegarde, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
			}
		}

		/// <summary>
		/// Recherche la dernière sauvegarde pour le code dossier et le lieu de stockage hors cache.
		/// </summary>
		/// <param name="codeDossier">
		/// Code du dossier pour lequel il faut effectuer la recherche des sauvegardes.
		/// </param>
		/// <param name="lieuStockage">
		/// Lieu de stockage des sauvegardes.
		/// </param>
		/// <returns> Le <see cref="BusinessResult"/> avec en valeur le tableau des informations des sauvegardes correspondant au code dossier et au lieu de stockage.</returns>
		/// <remarks>
		/// Les sauvegardes issues des répertoires INTRep et ITPro1 et sous-répertoires ne sont pas remontées dans la sélection.
		/// </remarks>
		public static BusinessResult<SauvegardeDossier> ObtientDerniereSauvegardeHorsCache(string codeDossier, string lieuStockage)
		{
			return ObtientDerniereSauvegardeHorsCache(codeDossier, lieuStockage, OnlySvgFile);
		}

		public static BusinessResult<SauvegardeDossier> ObtientDerniereSauvegardeHorsCache(string codeDossier, string lieuStockage, bool onlySvgFile)
		{
			if (string.IsNullOrEmpty(codeDossier))
			{
				throw new ArgumentNullException("codeDossier", "Le code dossier doit être fourni et être valide.");
			}

			BusinessResult<SauvegardeDossier> returned = new BusinessResult<SauvegardeDossier>();

			if (string.IsNullOrEmpty(lieuStockage))
			{
				returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurParametrageFourniIncorrect, "Common.Sauvegarde.ErreurParametrageFourni", "LieuStockage");
				return returned;
			}

			DateTime derniereGenerationSvg = DateTime.MinValue;
			// Stays null when no backup is found, and the caller receives a successful result with
			// a null value.
			SauvegardeDossier infoSauvegardeRecente = null;

			// On liste toutes les sauvegardes du dossier désiré.
			var businessResult = FiltreSauvegardes(
				codeDossier,
				lieuStockage,
				true,
				elementAFiltrer =>
				{
					if (elementAFiltrer == null)
					{
						return false;
					}
					// The predicate both filters and records the latest date.
					// derniereGenerationSvg and infoSauvegardeRecente are captured and updated as
					// each entry is visited.
					FileInfo svg = elementAFiltrer.InfosSauvegarde as FileInfo;
					if (svg == null)
					{
						int result1;
						DirectoryInfo rep = elementAFiltrer.InfosSauvegarde as DirectoryInfo;

						// With onlySvgFile set, backup folders are rejected, so only .SVG archives
						// compete for the latest date.
						if (rep == null || onlySvgFile)//on prend les svg sinon les répertoires
						{
							return false;
						}

						//on verifie d'abord que la conf refere bien à une sauvegarde et non à INTREP ou ITPRO
						BusinessResult<DirectoryInfo> resultatEstCeRepertoireSauvegarde = EstCeRepertoireSauvegarde(rep);
						if (!resultatEstCeRepertoireSauvegarde.IsSuccess || resultatEstCeRepertoireSauvegarde.Value == null)
						{
							returned.Merge(resultatEstCeRepertoireSauvegarde);
							return false;
						}

						BusinessResult<DateTime> resultatLectureDateSauvegardeRep = LectureDateRepertoireSauvegarde(resultatEstCeRepertoireSauvegarde.Value);
						if (resultatLectureDateSauvegardeRep.IsSuccess)
						{
							result1 = resultatLectureDateSauvegardeRep.Value.CompareTo(derniereGenerationSvg);
						}
						else
						{
							returned.Merge(resultatLectureDateSauvegardeRep);
							return false;
						}
						if (result1 > 0)
						{
							//mise à jour des infos concernant la dernière sauvegarde trouvée pour l'instant
							elementAFiltrer.DateCreation = resultatLectureDateSauvegardeRep.Value;
							derniereGenerationSvg = resultatLectureDateSauvegardeRep.Value;
							infoSauvegardeRecente = elementAFiltrer;
						}
					}
					else
					{
						var resultatLectureDateSauvegardeSvg = LectureDateSauvegardeSvg(svg);

						if (!resultatLectureDateSauvegardeSvg.IsSuccess)
						{
							returned.Merge(resultatLectureDateSauvegardeSvg);
							return false;
						}
						// Only a strictly later date replaces the current best, so among entries
						// with equal dates the first one visited wins. An unreadable date stays at
						// MinValue and never wins.
						if (resultatLectureDateSauvegardeSvg.Value.CompareTo(derniereGenerationSvg) > 0)
						{
							//mise à jour des infos concernant la dernière sauvegarde trouvée pour l'instant
							elementAFiltrer.DateCreation = resultatLectureDateSauvegardeSvg.Value;
							derniereGenerationSvg = resultatLectureDateSauvegardeSvg.Value;
							infoSauvegardeRecente = elementAFiltrer;
						}
					}
					return true;
				});

			if (!businessResult.IsSuccess)
			{
				returned.Merge(businessResult);
			}
			else
			{
				returned.Value = infoSauvegardeRecente;
			}

			return returned;
		}

		/// <summary>
		/// Recherche les dernières sauvegardes par code dossier et lieu de stockage.
		/// </summary>
		/// <param name="lieuStockage">
		/// Lieu de stockage des sauvegardes.
		/// </param>
		/// <returns> Le <see cref="BusinessResult"/> avec en valeur le tableau des informations des sauvegardes correspondant au lieu de stockage.</returns>
		public static BusinessResult<Dictionary<string, SauvegardeDossier>> ObtientDerniereSauvegardesHorsCache(string lieuStockage)
		{
			return ObtientDerniereSauvegardesHorsCache(lieuStockage, true);
		}

		public static BusinessResult<Dictionary<string, SauvegardeDossier>> ObtientDerniereSauvegardesHorsCache(string lieuStockage, bool onlySvgFile)
		{
			BusinessResult<Dictionary<string, SauvegardeDossier>> returned = new BusinessResult<Dictionary<string, SauvegardeDossier>>();

			// The error is recorded but the search continues. FiltreSauvegardes then returns an
			// empty result for an empty location.
			if (string.IsNullOrEmpty(lieuStockage))
			{
				returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurParametrageFourniIncorrect, "Common.Sauvegarde.ErreurParametrageFourni", "LieuStockage");
			}

			Dictionary<string, DateTime> derniereGenerationSvgs = new Dictionary<string, DateTime>();
			Dictionary<string, SauvegardeDossier> infoSauvegardesRecentes = new Dictionary<string, SauvegardeDossier>();
			// The dictionary is attached up front and filled by the predicate. It is set to null
			// only when the whole filter fails.
			returned.Value = infoSauvegardesRecentes;

			// On liste toutes les sauvegardes du dossier désiré.
			var businessResult = FiltreSauvegardes(
				MasqueToutDossiers,
				lieuStockage,
				true,
				elementAFiltrer =>
				{
					if (elementAFiltrer == null)
					{
						return false;
					}
					FileInfo svg = elementAFiltrer.InfosSauvegarde as FileInfo;
					if (svg == null)
					{
						int result1;
						DirectoryInfo rep = elementAFiltrer.InfosSauvegarde as DirectoryInfo;

						if (rep == null || onlySvgFile)//on prend les svg sinon les répertoires
						{
							return false;
						}

						//on verifie d'abord que la conf refere bien à une sauvegarde et non à INTREP ou ITPRO
						BusinessResult<DirectoryInfo> resultatEstCeRepertoireSauvegarde = EstCeRepertoireSauvegarde(rep);
						if (!resultatEstCeRepertoireSauvegarde.IsSuccess || resultatEstCeRepertoireSauvegarde.Value == null)
						{
							returned.Merge(resultatEstCeRepertoireSauvegarde);
							return false;
						}

						BusinessResult<DateTime> resultatLectureDateSauvegardeRep = LectureDateRepertoireSauvegarde(resultatEstCeRepertoireSauvegarde.Value);
						if (!resultatLectureDateSauvegardeRep.IsSuccess)
						{
							returned.Merge(resultatLectureDateSauvegardeRep);
							return false;
						}
						DateTime derniereDateTrouvee = DateTime.MinValue;
						// The latest date is tracked per folder code, because the "*" mask returns
						// the backups of every folder.
						if (derniereGenerationSvgs.ContainsKey(elementAFiltrer.CodeDossier))
						{
							derniereDateTrouvee = derniereGenerationSvgs[elementAFiltrer.CodeDossier];
						}
						result1 = resultatLectureDateSauvegardeRep.Value.CompareTo(derniereDateTrouvee);
						if (result1 > 0)
						{
							//mise à jour des infos concernant la dernière sauvegarde trouvée pour l'instant
							elementAFiltrer.DateCreation = resultatLectureDateSauvegardeRep.Value;
							if (derniereGenerationSvgs.ContainsKey(elementAFiltrer.CodeDossier))
							{
								derniereGenerationSvgs[elementAFiltrer.CodeDossier] = resultatLectureDateSauvegardeRep.Value;
							}
							else
							{
								derniereGenerationSvgs.Add(elementAFiltrer.CodeDossier, resultatLectureDateSauvegardeRep.Value);
							}

							if (infoSauvegardesRecentes.ContainsKey(elementAFiltrer.CodeDossier))
							{
								infoSauvegardesRecentes[elementAFiltrer.CodeDossier] = elementAFiltrer;
							}
							else
							{
								infoSauvegardesRecentes.Add(elementAFiltrer.CodeDossier, elementAFiltrer);
							}
						}
					}
					else
					{
						var resultatLectureDateSauvegardeSvg = LectureDateSauvegardeSvg(svg);

						if (!resultatLectureDateSauvegardeSvg.IsSuccess)
						{
							returned.Merge(resultatLectureDateSauvegardeSvg);
							return false;
						}
						DateTime derniereDateTrouvee = DateTime.MinValue;
						if (derniereGenerationSvgs.ContainsKey(elementAFiltrer.CodeDossier))
						{
							derniereDateTrouvee = derniereGenerationSvgs[elementAFiltrer.CodeDossier];
						}
						if (resultatLectureDateSauvegardeSvg.Value.CompareTo(derniereDateTrouvee) > 0)
						{
							//mise à jour des infos concernant la dernière sauvegarde trouvée pour l'instant
							elementAFiltrer.DateCreation = resultatLectureDateSauvegardeSvg.Value;
							if (derniereGenerationSvgs.ContainsKey(elementAFiltrer.CodeDossier))
							{
								derniereGenerationSvgs[elementAFiltrer.CodeDossier] = resultatLectureDateSauvegardeSvg.Value;
							}
							else
							{
								derniereGenerationSvgs.Add(elementAFiltrer.CodeDossier, resultatLectureDateSauvegardeSvg.Value);
							}

							if (infoSauvegardesRecentes.ContainsKey(elementAFiltrer.CodeDossier))
							{
								infoSauvegardesRecentes[elementAFiltrer.CodeDossier] = elementAFiltrer;
							}
							else
							{
								infoSauvegardesRecentes.Add(elementAFiltrer.CodeDossier, elementAFiltrer);
							}
						}
					}
					return true;
				});

			if (!businessResult.IsSuccess)
			{
				returned.Merge(businessResult);
				// On failure the partial dictionary is discarded, so the cache never receives half
				// a scan through this path.
				returned.Value = null;
			}

			return returned;
		}

		/// <summary>
		/// Effectue la sauvegarde du dossier passé en paramètre.
		/// </summary>
		/// <param name="codeDossier">Code du dossier à sauvegarder.</param>
		/// <param name="lieuStockage">
		/// Chemin du répertoire où doit être déposer le fichier de sauvegarde.
		/// </param>
		/// <param name="declencherEntreeDossierApresSvg">Flag pour savoir si l'on doit déclencher l'ouverture du dossier à la fin de la sauvegarde.</param>
		/// <param name="svgPourTransfert">Flag à vrai si l'on réalise une sauvegarde sur poste client pour un transfert vers le serveur.</param>
		/// <returns>
		/// Le <see cref="BusinessResult"/> avec, si la sauvegarde a réussi,
		/// en <see cref="BusinessResult.Value"/> les informations de la sauvegarde.
		/// </returns>
		/// <remarks>La méthode effectue l'envoi de la commande au MetaProcess, en attente de traiter la demande d'ouverture d'un dossier.</remarks>
		public static BusinessResult<FileInfo> CreerSauvegardeDossier(string codeDossier, string lieuStockage, bool declencherEntreeDossierApresSvg = false, bool svgPourTransfert = false)
		{
			if (string.IsNullOrEmpty(codeDossier))
			{
				throw new ArgumentNullException("codeDossier", "Le code dossier doit être fourni et être valide.");
			}

			BusinessResult<FileInfo> returned = new BusinessResult<FileInfo>();

			if (string.IsNullOrEmpty(lieuStockage))
			{
				returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurParametrageFourniIncorrect, "Common.Sauvegarde.ErreurParametrageFourni", "LieuStockage");
			}
			// The path is computed even when lieuStockage is empty and an error has already been
			// added, so the command can still run in that case.
			string cheminDestination = DonnerCheminNouvelleSauvegarde(codeDossier, lieuStockage);
			try //catch IOexception
			{
				// On lance la commande de sauvegarde
				if (CommandeSauvegarde == null)
				{
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurParametrageFourniIncorrect, "Common.Sauvegarde.ErreurParametrageFourni", "LieuStockage");
				}
				else
				{
					// Positional arguments for the backup command: target directory, folder code,
					// associated-documents flag ("1"/"0") and transfer flag ("1"/"0"). Their order
					// has to match what the command handler reads.
					string[] param = { "", "", "", "" };
					param[0] = Path.GetDirectoryName(cheminDestination);
					param[1] = codeDossier;
					param[2] = AjoutOuRemonteDocsAssocies ? "1" : "0";
					param[3] = svgPourTransfert ? "1" : "0";

					SauvegardeParam sauvParam = new SauvegardeParam()
					{
						TypeEntreeDossier = Lanlavik.Compta.Common.Enumerations.TypeEntreeDossier.SauvegardeDossier,
						DeclencherEntreeDossierApresSauvegarde = declencherEntreeDossierApresSvg,
						BusinessResult = new BusinessResult(),
						Params = param
					};

					CommandeSauvegarde.Execute(sauvParam);
					returned.Merge(sauvParam.BusinessResult);

					if (returned.IsSuccess)
					{
						// The file the command reports as created overrides the predicted path.
						// Success also requires that this file exists.
						cheminDestination = sauvParam.FichierResultatSauvegarde;
						if (File.Exists(cheminDestination))
						{
							returned.Value = new FileInfo(cheminDestination);
						}
						else
						{
							returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecCreation, "Common.Sauvegarde.ErreurSauvegardePasCreee", lieuStockage);
						}
					}
				}
			}
			catch (IOException ex)
			{
				Trace.Write(ex, TraceLevel.Error);
				returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecCreation, "Common.Sauvegarde.ErreurCreationSauvegardeWithException", ex.Message);
			}

			return returned;
		}

		/// <summary>
		/// Donne le chemin de la future sauvegarde de Dossier.
		/// </summary>
		/// <param name="codeDossier">Code du dossier à sauvegarder.</param>
		/// <param name="lieuStockage">
		/// Chemin du répertoire où doit être déposer le fichier de sauvegarde.
		/// </param>
		/// <returns>Le chemin de la future sauvegarde de Dossier.</returns>
		public static string DonnerCheminNouvelleSauvegarde(string codeDossier, string lieuStockage)
		{
			return Path.Combine(lieuStockage, string.Format(CultureInfo.InstalledUICulture, FormatageFichierSauvegardeNative, codeDossier));
		}

		/// <summary>
		/// Retourne l'emplacement du client lourd Lanlavik.
		/// </summary>
		public static string ObtientCheminExecutableIHM
		{
			get
			{
				var path = Path.Combine(PathUtils.GetCurrentAssemblyPath(), @"..\Client");

				if (!Directory.Exists(path))
				{
					path = Path.Combine(PathUtils.GetCurrentAssemblyPath(), @"..\..\..\Client.Application.EnvDev\bin\debug");

					if (!Directory.Exists(path))
					{
						path = Path.Combine(PathUtils.GetCurrentAssemblyPath(), @"..\..\..\Client.Application.EnvDev\bin\release");

						if (!Directory.Exists(path))
						{
							return String.Empty;
						}
					}
				}

				var clientExeFullName = Path.Combine(path, "CO.Application.exe");

				return File.Exists(clientExeFullName) ? clientExeFullName : String.Empty;
			}
		}

		/// <summary>
		/// Effectue la restauration de la sauvegarde du dossier dont chemin complet est fourni.
		/// </summary>
		/// <param name="infoSauvegarde">Informations à propos de la sauvegarde à restaurer.</param>
		/// <param name="rSvgPourTransfert">Indique que la remontée est configurée en local pour un transfert vers le serveur.</param>
		/// <returns>
		/// Le <see cref="BusinessResult"/> avec, si la restauration a réussi,
		/// en <see cref="BusinessResult.Value"/> l'identifiant du dossier restauré.
		/// </returns>
		/// <remarks>La méthode effectue l'envoi de la commande au MetaProcess, en attente de traiter la demande d'ouverture d'un dossier.</remarks>
		public static BusinessResult RestaurationSauvegardeDossier(FileSystemInfo infoSauvegarde, bool rSvgPourTransfert)
		{
			if (infoSauvegarde == null || !infoSauvegarde.Exists)
			{
				throw new ArgumentNullException("infoSauvegarde", "Les informations à propos de la sauvegarde à restaure doit être fournis.. et la sauvegarde détectée!");
			}

			BusinessResult returned = new BusinessResult();

			string cheminSvg = infoSauvegarde.FullName;
			try //catch IOexception
			{
				BusinessResult<bool> businessResult = new BusinessResult<bool>();

				// On lance la commande de sauvegarde
				if (CommandeRestauration == null)
				{
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.ErreurParametrageFourniIncorrect, "Common.Sauvegarde.ErreurParametrageFourni", "LieuStockage");

				}
				else
				{
					// Positional arguments for the restore command: archive path,
					// associated-documents flag and transfer flag.
					string[] param = { "", "", "" };
					param[0] = cheminSvg;
					param[1] = AjoutOuRemonteDocsAssocies ? "1" : "0";
					param[2] = rSvgPourTransfert ? "1" : "0";
					try
					{
						// Only InvalidOperationException is turned into an error here. IOException
						// is caught further out, and other exceptions propagate to the caller.
						CommandeRestauration.Execute(param);
						businessResult.Value = true;
					}
					catch (InvalidOperationException ex)
					{
						businessResult.Value = false;
						businessResult.AddError(-1, "Common.Sauvegarde.ErreurRemonteeSauvegardeWithException", ex.Message);
					}
				}
				if (!businessResult.IsSuccess)
				{
					returned.Merge(businessResult);
				}
				else if (businessResult.Value == false)
				{
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecRestauration, "Common.Sauvegarde.ErreurSauvegardePasRemontee", cheminSvg);
				}

			}
			catch (IOException ex)
			{
				Trace.Write(ex, TraceLevel.Error);
				returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecRestauration, "Common.Sauvegarde.ErreurRemonteeSauvegardeWithException", ex.Message);
			}

			return returned;
		}

		/// <summary>
		/// Filtre les sauvegardes selon le <paramref name="predicate"/> à partir du répertoire racine.
		/// </summary>
		/// <param name="codeDossier">Code du dossier à sauvegarder.</param>
		/// <param name="lieuRecherche">Répertoire à parcourir.</param>
		/// <param name="predicate">Fonction de filtre des fichiers de sauvegarde du dossier.</param>
		/// <returns>
		/// Le <see cref="BusinessResult"/> avec en <see cref="BusinessResult.Value"/> la liste des sauvegardes retenues par le filtre.
		/// </returns>
		public static BusinessResult<ReadOnlyCollection<SauvegardeDossier>> FiltreSauvegardes(string codeDossier, string lieuRecherche, Func<SauvegardeDossier, bool> predicate)
		{
			return FiltreSauvegardes(codeDossier, lieuRecherche, false, predicate);
		}

		/// <summary>
		/// Filtre les fichiers de sauvegardes selon le <paramref name="predicate"/> à partir du répertoire racine.
		/// </summary>
		/// <param name="codeDossier">Code du dossier à sauvegarder.</param>
		/// <param name="lieuRecherche">Répertoire à parcourir.</param>
		/// <param name="exploreArborescence">
		/// Indique si il faut explorer au-delà du premier sous-repertoire.<para> Si <see langword="true"/>, la recherche est effectuée dans toutes les arborescences, sinon elle s'effectue uniquement à la racine.</para>
		/// </param>
		/// <param name="predicate">Fonction de filtre des fichiers de sauvegarde du dossier.</param>
		/// <returns>
		/// Le <see cref="BusinessResult"/> avec en <see cref="BusinessResult.Value"/> la liste des sauvegardes retenues par le filtre.
		/// </returns>
		public static BusinessResult<ReadOnlyCollection<SauvegardeDossier>> FiltreSauvegardes(string codeDossier, string lieuRecherche, bool exploreArborescence, Func<SauvegardeDossier, bool> predicate)
		{
			if (string.IsNullOrEmpty(codeDossier))
			{
				throw new ArgumentNullException("codeDossier", "Le code dossier doit être fourni et être valide.");
			}

			BusinessResult<ReadOnlyCollection<SauvegardeDossier>> businessResult = new BusinessResult<ReadOnlyCollection<SauvegardeDossier>>();

			//instanciation du collection vide à l'avance
			Collection<SauvegardeDossier> infosSauvegardes = new Collection<SauvegardeDossier>();
			businessResult.Value = new ReadOnlyCollection<SauvegardeDossier>(infosSauvegardes);

			if (string.IsNullOrEmpty(lieuRecherche))
			{
				return businessResult;
			}

			try
			{
				//on traite d'abord les svg du répertoire racine
				var allSVG5Files = Directory.GetFiles(lieuRecherche, string.Format(CultureInfo.InvariantCulture, FormatageFichierSauvegardeNative, codeDossier));
				if (allSVG5Files != null)
				{
					foreach (string fichierSVG in allSVG5Files)
					{
						SauvegardeDossier sauvegarde = new SauvegardeDossier()
						{
							CodeDossier = Path.GetFileNameWithoutExtension(fichierSVG).Substring(1),
							InfosSauvegarde = new FileInfo(fichierSVG)
						};

						if (predicate == null || predicate(sauvegarde))
						{
							infosSauvegardes.Add(sauvegarde);
						}
					}
				}
			}
			catch (IOException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inexistant ou inaccessible, on ne peut pas le traiter de suite
			}
			catch (UnauthorizedAccessException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inaccessible pour des raisons de sécurité, on ne peut pas le traiter de suite
			}

			//on liste ensuite les sauvegardes au premier niveau(si trouvé)
			Collection<string> repertoires = new Collection<string>();
			try
			{
				// Folder candidates are matched with code + ".*W", for example "1234.*W".
				// EstCeRepertoireSauvegarde may return the parent folder, whose name without its
				// first character then becomes the code.
				IEnumerable<string> allSVG5Directories = Directory.GetDirectories(lieuRecherche, codeDossier + MasqueRepertoireSauvegardeNative);
				if (allSVG5Directories != null)
				{
					foreach (string repertoireSVG5 in allSVG5Directories)
					{
						var resultatEstCeRepertoireSauvegarde = EstCeRepertoireSauvegarde(new DirectoryInfo(repertoireSVG5));
						if (resultatEstCeRepertoireSauvegarde.IsSuccess && resultatEstCeRepertoireSauvegarde.Value != null)
						{
							SauvegardeDossier sauvegarde = new SauvegardeDossier()
							{
								CodeDossier = Path.GetFileNameWithoutExtension(resultatEstCeRepertoireSauvegarde.Value.FullName).Substring(1),
								InfosSauvegarde = resultatEstCeRepertoireSauvegarde.Value
							};

							if (predicate == null || predicate(sauvegarde))
							{
								infosSauvegardes.Add(sauvegarde);
							}
						}
						else
						{
							businessResult.Merge(resultatEstCeRepertoireSauvegarde);
						}
						// Candidate folders are recorded even when rejected, so the recursive pass
						// below does not visit them a second time.
						repertoires.Add(repertoireSVG5);
					}
				}

			}
			catch (IOException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inexistant ou inaccessible, on ne peut pas le traiter de suite
			}
			catch (UnauthorizedAccessException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inaccessible pour des raisons de sécurité, on ne peut pas le traiter de suite
			}

			if (exploreArborescence)
			{
				try
				{
					IEnumerable<string> autresRepertoires = Directory.GetDirectories(lieuRecherche);

					if (autresRepertoires != null)
					{
						List<string> listeSousRepertoiresSauvegardeAutoModules = DonnerListeSousRepertoiresSauvegardeAutoModules();

						bool apeller = true;
						foreach (string autreRepertoire in autresRepertoires)
						{
							// repertoires holds the full paths returned by GetDirectories, which
							// use the same form as autresRepertoires, so Contains works on them.
							if (repertoires.Contains(autreRepertoire))
							{
								//on a deja traité le répertoire.
								continue;
							}

							apeller = true;
							//On ne doit pas traiter les répertoires de sauvegarde de génération auto si on demande une exploration arborescente.
							foreach (string sousRepSourvegardeAuto in listeSousRepertoiresSauvegardeAutoModules)
							{
								// Any subfolder whose path contains the name of an automatic
								// backup folder is skipped, matched as a substring ignoring case.
								// The whole subtree under it is therefore excluded.
								if (!String.IsNullOrEmpty(sousRepSourvegardeAuto) && autreRepertoire.IndexOf(sousRepSourvegardeAuto, StringComparison.CurrentCultureIgnoreCase) >= 0)
								{
									apeller = false;
									break;
								}
							}

							//on rapelle la méthode
							if (apeller)
							{
								// The recursion reuses the same predicate, so the predicate's
								// state is shared across all levels of the tree.
								var returnedFiltre = FiltreSauvegardes(codeDossier, autreRepertoire, exploreArborescence, predicate);
								if (returnedFiltre.IsSuccess && returnedFiltre.Value != null)
								{
									foreach (SauvegardeDossier result1 in returnedFiltre.Value)
									{
										infosSauvegardes.Add(result1);
									}
								}
								else
								{
									businessResult.Merge(returnedFiltre);
								}
							}
						}
					}
				}
				catch (IOException)
				{
					//Cette exception peut survenir car le répertoire chemin peut être inexistant ou inaccessible, on ne peut pas le traiter de suite
				}
				catch (UnauthorizedAccessException)
				{
					//Cette exception peut survenir car le répertoire chemin peut être inaccessible pour des raisons de sécurité, on ne peut pas le traiter de suite
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Retourne un indicateur qui permet de savoir si les informations fournies correspondent à un répertoire de sauvegarde de Dossier
		/// </summary>
		/// <param name="infosRepertoireSauvegarde">Informations à propos du répertoire.</param>
		/// <returns>Le <see cref="BusinessResult"/> avec, si le répertoire a été trouvé, en <see cref="BusinessResult.Value"/> les informations du répertoire sinon <see langword="null"/>.</returns>
		public static BusinessResult<DirectoryInfo> EstCeRepertoireSauvegarde(DirectoryInfo infosRepertoireSauvegarde)
		{
			if (infosRepertoireSauvegarde == null)
			{
				throw new ArgumentNullException("infosRepertoireSauvegarde", "Les informations à propos du répertoire doivent être fourni.");
			}

			BusinessResult<DirectoryInfo> returned = new BusinessResult<DirectoryInfo>();
			string repertoire = Path.GetFileNameWithoutExtension(infosRepertoireSauvegarde.Name);
			// Parent is null for a root folder, so this call expects a folder with a parent.
			string repertoireParent = Path.GetFileNameWithoutExtension(infosRepertoireSauvegarde.Parent.Name);

			string cheminFichierContenu = ObtientCheminFichierContenu(infosRepertoireSauvegarde);
			if (!string.IsNullOrEmpty(cheminFichierContenu))
			{
				try //catch IOException
				{
					//on lit la 8 ème ligne de clé WDLIBNOM
					using (StreamReader sr = new StreamReader(cheminFichierContenu))
					{
						int numLigne = 0;
						// Reads at most LigneInfoDossier + 1 lines, looking for a line equal to
						// the folder name (the folder is the backup) or to the parent name (the
						// parent is the backup). The folder and parent names are taken without
						// extension.
						do
						{
							string line = sr.ReadLine();
							numLigne++;
							// ReadLine returns null at end of file, so a content file shorter than
							// the scanned range ends the search without a match.
							if (line == null)
							{
								break;
							}
							if (line.Equals(repertoire, StringComparison.InvariantCultureIgnoreCase))
							{
								returned.Value = infosRepertoireSauvegarde;
								break;
							}
							if (line.Equals(repertoireParent, StringComparison.InvariantCultureIgnoreCase))
							{
								//si le repertoire en cours eest le repertoire INTREP ou ITPRO on prend le répertoire parent
								returned.Value = infosRepertoireSauvegarde.Parent;
								break;
							}
						} while (numLigne <= LigneInfoDossier);
					}
				}
				catch (IOException ex)
				{
					Trace.Write(ex, TraceLevel.Error);
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecLectureSauvegarde, "Common.Sauvegarde.ErreurLectureSauvegardeRepertoire", ex.Message);
				}
			}

			return returned;
		}

		/// <summary>
		/// Lit la date de dernière génération d'une sauvegarde .svg
		/// </summary>
		/// <param name="infosSauvegardeSvg">Informations à propos du fichier de sauvegarde .svg.</param>
		/// <returns>Le <see cref="BusinessResult"/> avec en <see cref="BusinessResult.Value"/> sa date de création dans le fichier sinon MinValue.</returns>
		public static BusinessResult<DateTime> LectureDateSauvegardeSvg(FileInfo infosSauvegardeSvg)
		{
			if (infosSauvegardeSvg == null)
			{
				throw new ArgumentNullException("infosSauvegardeSvg", "Les informations à propos de la sauvegarde .svg doivent être fourni.");
			}

			if (!infosSauvegardeSvg.Exists)
			{
				throw new ArgumentNullException("infosSauvegardeSvg", "Les informations à propos de la sauvegarde .svg doivent correspondre à un fichier existant.");
			}

			BusinessResult<DateTime> returned = new BusinessResult<DateTime> { Value = DateTime.MinValue };

			string cheminTemp = String.Empty;
			try //catch IOexception
			{
				// On extrait le fichier d'infos.
				cheminTemp = System.IO.Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				FileInfo infosSauvegarde = null;
				try
				{
					using (IFileSetReader reader = FileSetHelper.CreateFileSetReader(infosSauvegardeSvg.FullName))
					{
						//cherche le premier fichier contenu
						string containedFileName = String.Empty;
						// Non-matching entries are mapped to empty strings rather than filtered
						// out, so the first non-empty value below is the first entry ending in
						// WDSYS.BELLATRO.
						var fileSets = from element in reader.Files select element.EndsWith(FinFichierContenu, StringComparison.OrdinalIgnoreCase) ? element : string.Empty;
						if (fileSets != null && fileSets.Count() > 0)
						{
							containedFileName = fileSets.FirstOrDefault(identifiant => !String.IsNullOrEmpty(identifiant));
						}
						if (!String.IsNullOrEmpty(containedFileName))
						{
							reader.GetFile(containedFileName, cheminTemp);

							infosSauvegarde = new FileInfo(cheminTemp);
						}
					}
					if (infosSauvegarde != null && infosSauvegarde.Exists)
					{
						//on lit la 2 ème ligne de clé WDCREATEDATE et la 3ème ligne de clé WDCREATETIME
						string ligneDate = string.Empty;

						string ligneDateTemp = string.Empty;

						using (StreamReader sr = new StreamReader(cheminTemp))
						{
							int numLigne = 0;
							// The loop keeps the previous line, so after LigneInfoHeure (3) reads
							// ligneDate holds line 2 and ligneDateTemp holds line 3. With fewer
							// lines ReadLine returns null and the conversion yields MinValue.
							do
							{
								ligneDate = ligneDateTemp;
								ligneDateTemp = sr.ReadLine();
								numLigne++;
							} while (numLigne < LigneInfoHeure);
						}

						returned.Value = ConvertionDateHeure(ligneDate, ligneDateTemp);
					}
				}
				catch (IOException ex)
				{
					Trace.Write(ex, TraceLevel.Error);
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecLectureSauvegarde, "Common.Sauvegarde.ErreurLectureSauvegardeRepertoire", ex.Message);
				}
			}
			catch (IOException)
			{
				//on retourne la date MinValue
			}
			catch (UnauthorizedAccessException)
			{
				//on retourne la date MinValue
			}
			finally
			{
				//on nettoie le fichier temp
				try
				{
					if (File.Exists(cheminTemp))
					{
						File.Delete(cheminTemp);
					}
				}
				catch (IOException)
				{
					//on ne fait rien
				}
				catch (UnauthorizedAccessException)
				{
					//on ne fait rien
				}
			}

			return returned;
		}

		/// <summary>
		/// Lit la date de dernière génération d'une sauvegarde par repertoires
		/// </summary>
		/// <param name="infosRepertoireSauvegarde">Informations à propos du répertoire de sauvegarde.</param>
		/// <returns>Le <see cref="BusinessResult"/> avec en <see cref="BusinessResult.Value"/> sa date de création dans le répertoire sinon MinValue.</returns>
		public static BusinessResult<DateTime> LectureDateRepertoireSauvegarde(DirectoryInfo infosRepertoireSauvegarde)
		{
			if (infosRepertoireSauvegarde == null)
			{
				throw new ArgumentNullException("infosRepertoireSauvegarde", "Les informations à propos du répertoire doivent être fourni.");
			}

			BusinessResult<DateTime> returned = new BusinessResult<DateTime> { Value = DateTime.MinValue };

			string cheminFichierContenu = ObtientCheminFichierContenu(infosRepertoireSauvegarde);
			string ligneDate = string.Empty;

			string ligneDateTemp = string.Empty;

			if (!string.IsNullOrEmpty(cheminFichierContenu))
			{
				try //catch IOException
				{
					//on lit la 2 ème ligne de clé WDCREATEDATE et la 3ème ligne de clé WDCREATETIME
					using (StreamReader sr = new StreamReader(cheminFichierContenu))
					{
						int numLigne = 0;
						// Same sliding read as for the archive: line 2 is the date and line 3 is
						// the time.
						do
						{
							ligneDate = ligneDateTemp;
							ligneDateTemp = sr.ReadLine();
							numLigne++;
						} while (numLigne < LigneInfoHeure);
					}
				}
				catch (IOException ex)
				{
					Trace.Write(ex, TraceLevel.Error);
					returned.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecLectureSauvegarde, "Common.Sauvegarde.ErreurLectureSauvegardeSvg", ex.Message, cheminFichierContenu);
				}
				catch (UnauthorizedAccessException)
				{
				}

				returned.Value = ConvertionDateHeure(ligneDate, ligneDateTemp);
			}

			return returned;
		}

		// cherche le chemin du fichier contenu dans le répertoire en paramètre ou dans l'un de ses sous-répertoires.
		// ce fichier finit par 'WDSYS.BELLATRO'
		private static string ObtientCheminFichierContenu(DirectoryInfo infosRepertoireSauvegarde)
		{
			string cheminOri = string.Empty;
			try
			{
				//on cherche d'abord à la racine
				var allWDSysFiles = Directory.GetFiles(infosRepertoireSauvegarde.FullName, MasqueFichierContenu);

				// The root of the folder is searched before its direct subfolders. Only one level
				// of subfolders is scanned, and the first match found wins.
				if (allWDSysFiles.Count() > 0)
				{
					cheminOri = allWDSysFiles.First();
				}
				else
				{
					//on traite les sous repertoires
					IEnumerable<string> allWDSysSubfolders = Directory.GetDirectories(infosRepertoireSauvegarde.FullName);
					foreach (string subfolder in allWDSysSubfolders)
					{
						allWDSysFiles = Directory.GetFiles(subfolder, MasqueFichierContenu);
						if (allWDSysFiles.Count() > 0)
						{
							cheminOri = allWDSysFiles.First();
							break;
						}
					}
				}
			}
			catch (IOException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inexistant ou inaccessible, on ne peut pas le traiter de suite
			}
			catch (UnauthorizedAccessException)
			{
				//Cette exception peut survenir car le répertoire chemin peut être inaccessible pour des raisons de sécurité, on ne peut pas le traiter de suite
			}

			return cheminOri;
		}

		/// <summary>
		/// Convertit une date et heure
		/// </summary>
		/// <param name="infoLigneDate">Informations à propos de la date.</param>
		/// <param name="infoLigneHeure">Informations à propos de l'heure.</param>
		/// <returns>Une date correspondant à la date et heure complète sinon un date <see langword="null"/>.</returns>
		private static DateTime ConvertionDateHeure(string infoLigneDate, string infoLigneHeure)
		{
			DateTime returned = DateTime.MinValue;

			string datePart = String.Empty;
			string timePart = String.Empty;
			string ligneDate = String.Empty;
			string ligneHeure = String.Empty;

			if (!String.IsNullOrEmpty(infoLigneDate))
			{
				// Each info line is expected as "<raw value> (<readable value>)". The bracketed
				// second token is the preferred date or time, and the first token is kept for the
				// native fallback.
				string[] splits = infoLigneDate.Split(new char[] { ' ', '\t' });

				if (splits != null && splits.Length > 1)
				{
					datePart = splits[1].Replace('(', ' ');
					datePart = datePart.Replace(')', ' ');
					datePart = datePart.Trim();
				}
				ligneDate = splits == null || splits.Length <= 0 ? null : splits[0];

				if (!String.IsNullOrEmpty(infoLigneHeure))
				{
					splits = infoLigneHeure.Split(new char[] { ' ', '\t' });

					if (splits != null && splits.Length > 1)
					{
						timePart = splits[1].Replace('(', ' ');
						timePart = timePart.Replace(')', ' ');
						timePart = timePart.Trim();
					}
					ligneHeure = splits == null || splits.Length <= 0 ? null : splits[0];
				}
				if (!String.IsNullOrEmpty(datePart))
				{
					string dateHeureTexte;
					if (!String.IsNullOrEmpty(timePart))
					{
						dateHeureTexte = String.Format(CultureInfo.InvariantCulture, "{0} {1}", datePart, timePart);
					}
					else
					{
						dateHeureTexte = datePart;
					}
					//on tente la conversion
					if (!DateTime.TryParse(dateHeureTexte, out returned))
					{
						if (!DateTime.TryParse(datePart, out returned))
						{
							returned = DateTime.MinValue;
						}
					}
				}

				// Fallback when no readable date was found: the first token of the date line is
				// taken as a day count from ReferenceDateNative. For example "3" with no usable
				// time gives 1901-01-03 00:00.
				if (DateHelper.IsEqualTo(returned, DateTime.MinValue) && !String.IsNullOrEmpty(ligneDate) && Int32.TryParse(ligneDate, out int nbJours))
				{
					// la conversion en date simple a échoué, on tente de trouver une date natif.
					returned = ReferenceDateNative.AddDays(nbJours);

					if (!String.IsNullOrEmpty(ligneHeure) && Int32.TryParse(ligneHeure, out int nbUnitesTemps))
					{
						// chaque unité est une seconde.
						returned = returned.Add(new TimeSpan(nbUnitesTemps * 1000L * 1000L * 10L));
					}
				}
			}
			return returned;
		}

		/// <summary>
		/// Méthode static qui retourne de chemin par défaut des sauvegardes.
		/// </summary>
		/// <param name="cheminStockageParamsClientOuService">
		/// Chemin d'accès au répertoire du service qui contient les fichier params ainsi que l'emplacement des sauvegardes 
		/// </param>
		/// <returns>Chemin d'accès au repertoire des sauvegardes par defaut.</returns>
		public static string ObtientCheminParDefautSauvegarde(string cheminStockageParamsClientOuService)
		{
			return Path.Combine(Directory.GetParent(PathUtils.GetAbsolutePath(cheminStockageParamsClientOuService)).FullName, SousRepertoireSauvegarde);
		}

		/// <summary>
		/// Donne le chemin du répertoire de sauvegarde automatique du dossier qui correspond à une action de la gestion applicative.
		/// </summary>
		/// <param name="moduleAppelant">Module Appelant.</param>
		/// <param name="preferenceSvg">Préférence de sauvegarde client.</param>
		/// <param name="cheminParDefautSauvegarde">Chemin par défaut des sauvegardes sur le serveur.</param>
		/// <returns>Le chemin du répertoire de sauvegarde automatique, vide si la sauvegarde n'est pas demandée.</returns>
		public static string DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde moduleAppelant, CO_PrefSvg preferenceSvg, string cheminParDefautSauvegarde)
		{
			string repertoire = string.Empty;
			string repertoireLocal = string.Empty;
			if (preferenceSvg != null)
			{
				repertoireLocal = preferenceSvg.SvgRepertoireLocal;
			}
			if (string.IsNullOrEmpty(repertoireLocal))
			{
				repertoireLocal = cheminParDefautSauvegarde;
			}

			switch (moduleAppelant)
			{
				case ModuleAppelantSauvegarde.EchangesPrestataires:

					// The backup is done unless the preference is explicitly false. A null value
					// counts as requested, but a null preferenceSvg disables it.
					if (preferenceSvg != null && !(preferenceSvg.SvgAvantReceptionEchgPrest.HasValue && !preferenceSvg.SvgAvantReceptionEchgPrest.GetValueOrDefault()))
					{
						repertoire = Path.Combine(repertoireLocal, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeEchangePrest"));
					}

					break;
				case ModuleAppelantSauvegarde.ClotureExercice:

					if (preferenceSvg != null && !(preferenceSvg.SvgAvantClotureDossier.HasValue && !preferenceSvg.SvgAvantClotureDossier.GetValueOrDefault()))
					{
						repertoire = Path.Combine(repertoireLocal, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeClotureExercice"));
					}
					break;

				case ModuleAppelantSauvegarde.HarmonisationDossier:

					repertoire = Path.Combine(repertoireLocal, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeHarmonisation"));

					break;

				case ModuleAppelantSauvegarde.HarmonisationANClientPrest:

					repertoire = Path.Combine(repertoireLocal, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeHarmoANouveau"));

					break;

				case ModuleAppelantSauvegarde.DeclotureExercice:
					repertoire = Path.Combine(repertoireLocal, ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeDeclotureExercice"));

					break;

				default:
					// Any module not listed here throws, so each new module needs its own case.
					throw new NotImplementedException("DonnerRepertoireSauvegardeAuto : module appelant non géré");
			}
			return repertoire;
		}

		/// <summary>
		/// Donne la liste des sous repertoires sauvegardes crees pour les modules métiers.
		/// </summary>
		/// <returns>La liste des sous repertoires sauvegardes crees pour les modules métiers.</returns>
		public static List<string> DonnerListeSousRepertoiresSauvegardeAutoModules()
		{
			List<string> sousRepertoiresSauvegardeAutoModules = new List<string>();

			//Echange prestations de services
			string valeurRessource = ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeEchangePrest");

			if (!string.IsNullOrEmpty(valeurRessource))
			{
				sousRepertoiresSauvegardeAutoModules.Add(valeurRessource);
			}

			//sauvegarde cloture d'exercice
			valeurRessource = ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeClotureExercice");

			if (!string.IsNullOrEmpty(valeurRessource))
			{
				sousRepertoiresSauvegardeAutoModules.Add(valeurRessource);
			}

			//sauvegarde harmonisation auto
			valeurRessource = ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeHarmonisation");

			if (!string.IsNullOrEmpty(valeurRessource))
			{
				sousRepertoiresSauvegardeAutoModules.Add(valeurRessource);
			}

			//sauvegarde harmonisation a nouveau
			valeurRessource = ApplicationResources.Instance.GetString("Common.Sauvegarde.SousRepertoireSauvegardeHarmoANouveau");

			if (!string.IsNullOrEmpty(valeurRessource))
			{
				sousRepertoiresSauvegardeAutoModules.Add(valeurRessource);
			}
			return sousRepertoiresSauvegardeAutoModules;
		}

		/// <summary>
		/// Methode qui prepare les parametres pour le lancement de la sauvegarde du lot de dossiers.
		/// </summary>
		/// <returns>Un objet de type SauvegarderLotDossiers.</returns>
		public static SauvegarderLotDossiers InitialiserSauvegardeLotDossiers(string option)
		{
			SauvegarderLotDossiers sauvegardeDossier = new SauvegarderLotDossiers()
			{
				RepertoireDestination = string.Empty,
				RepertoireFichierListeDossier = string.Empty
			};

			//on dechiffre le parametre 'option'
			if (!string.IsNullOrEmpty(option))
			{
				string[] paramsOption = option.Split(';');
				// option is expected as "destination;list folder". With fewer than two parts both
				// values stay empty.
				if (paramsOption.Length > 1)
				{
					sauvegardeDossier.RepertoireDestination = paramsOption[0];
					sauvegardeDossier.RepertoireFichierListeDossier = paramsOption[1];
				}
			}

			return sauvegardeDossier;
		}

		/// <summary>
		/// Récupération de l'attribut sauvegarde
		/// </summary>
		/// <param name="fichierSvgSQL">le fichier de svg SQL</param>
		/// <returns>L'attribut de sauvegarde lu, sinon <see langword="null"/>.</returns>
		public static AttributSauvegardeV1 ObtenirAttributSauvegarde(String fichierSvgSQL)
		{
			AttributSauvegardeV1 attributSauvegarde = null;

			//Verification des infos d' attributs
			if (File.Exists(fichierSvgSQL))
			{
				using (IFileSetReader svgReader = FileSetHelper.CreateFileSetReader(fichierSvgSQL))
				{
					//on verifie si le fichier attributs est bien present
					if (svgReader.ContainsFile("_attributs.xml"))
					{
						using (MemoryStream ms = new MemoryStream())
						{
							svgReader.GetFileStream("_attributs.xml", ms);
							ms.Seek(0, SeekOrigin.Begin);

							//desérialisation
							attributSauvegarde = new DataContractSerializer(typeof(AttributSauvegardeV1)).ReadObject(ms) as AttributSauvegardeV1;
						}
					}
				}
			}
			return attributSauvegarde;
		}

		/// <summary>
		/// Test la creation d'un répertoire de sauvegarde
		/// </summary>
		/// <param name="repertoireSvg">Le repertoire de sauvegarde</param>
		/// <returns>Message d'erreur control d'accès ecriture</returns>
		public static string TestCreationRepertoireSauvegarde(string repertoireSvg)
		{
			string returned = string.Empty;
			try
			{
				// An existing folder is left untouched and reported as accessible without any
				// write test.
				if (!Directory.Exists(repertoireSvg))
				{
					Directory.CreateDirectory(repertoireSvg);
					//suppression immédiate du répertoire de remontée car il sert aux test d'acces.
					if (Directory.Exists(repertoireSvg))
					{
						Directory.Delete(repertoireSvg);
					}
				}
			}
			catch (DirectoryNotFoundException ex)
			{
				returned = ex.Message;
			}
			catch (IOException ex)
			{
				returned = ex.Message;
			}
			catch (NotSupportedException ex)
			{
				returned = ex.Message;
			}
			catch (System.Security.SecurityException ex)
			{
				returned = ex.Message;
			}
			catch (UnauthorizedAccessException ex)
			{
				returned = ex.Message;
			}

			return returned;
		}

		#endregion

		#region METHODES PRIVEES - Outils

		/// <summary>
		/// Extrait le nom du mois correspondant à la date(dans une chaine de format libre).
		/// </summary>
		/// <param name="dateTime">Une date.</param>
		/// <returns>Le nom du mois sous forme d'une chaine de format libre.</returns>
		private static string ExtraireMoisSauvegarde(DateTime dateTime)
		{
			switch (dateTime.Month)
			{
				case 1:

					return "Janvier";

				case 2:

					return "Février";

				case 3:

					return "Mars";

				case 4:

					return "Avril";

				case 5:

					return "Mai";

				case 6:

					return "Juin";

				case 7:

					return "Juillet";

				case 8:

					return "Aout";

				case 9:

					return "Septembre";

				case 10:

					return "Octobre";

				case 11:

					return "Novembre";

				case 12:

					return "Décembre";

				default:

					// Only reached for an out-of-range month, which a DateTime cannot hold. Names
					// are fixed in French so that the folder names do not depend on the current
					// culture.
					return string.Format(CultureInfo.CurrentCulture, "{0:MMMM}", dateTime);
			}
		}

		/// <summary>
		/// Vérifie le répertoire de sauvegarde est correctement matérialisé sur le disque.
		/// </summary>
		/// <remarks>
		/// Vérifie l'existence du répertoire, et tente de le créer. S'il ne peut pas être créé, le répertoire
		/// de sauvegarde est inchangé.
		/// </remarks>
		/// <param name="repertoireSvg">Le chemin d'accès au répertoire de sauvegarde.</param>
		/// <param name="sousRepertoire">Le chemin supplémentaire.</param>
		/// <returns>Le chemin d'accès final effectif au réparoire de sauvegarde de la gestion courante.</returns>
		private static string AjouteSousRepertoireLocalDeSauvegarde(string repertoireSvg, string sousRepertoire)
		{
			if (!string.IsNullOrEmpty(sousRepertoire))
			{
				repertoireSvg = Path.Combine(repertoireSvg, sousRepertoire);
			}
			try
			{
				if (!Directory.Exists(repertoireSvg))
				{
					Directory.CreateDirectory(repertoireSvg);
				}
			}
			catch (IOException ex)
			{
				Trace.Write(ex, TraceLevel.Warning);
			}
			catch (UnauthorizedAccessException ex)
			{
				Trace.Write(ex, TraceLevel.Warning);
			}

			return repertoireSvg;
		}

		/// <summary>
		/// Méthode qui détermine si ont autorise ou pas l'intégration directe.
		/// </summary>
		/// <param name="codeDossier">code du dossier sauvegardé.</param>
		/// <param name="prefTransfPS">Les préférences de sauvegarde pour les échanges prestations services.</param>
		/// <param name="logErreurSiCOApplicationNonTrouve">Log si l'executable des clients lourds CO n'est pas trouvée sur le poste serveur.</param>
		/// <returns>Vrai si l'intégration directe est autorisée.</returns>
		public static bool EstIntegrationDirecte(string codeDossier, CO_PrefTransfPS prefTransfPS, bool logErreurSiCOApplicationNonTrouve)
		{
			// prefTransfPS must not be null. A missing setting counts as no direct integration.
			var integrationDirecte = prefTransfPS.IntegrationDirecteDossiers.HasValue ? prefTransfPS.IntegrationDirecteDossiers.Value : false;

			//on vérifie que le client lourd est installé.
			if (integrationDirecte && String.IsNullOrEmpty(ObtientCheminExecutableIHM))
			{
				integrationDirecte = false;
				if (logErreurSiCOApplicationNonTrouve)
				{
					Trace.Write(String.Format(CultureInfo.InvariantCulture, "Intégration directe du dossier {0} impossible, l'application cliente est introuvable sur le serveur.", codeDossier), TraceLevel.Error);
				}
			}

			return integrationDirecte;
		}

		/// <summary>
		/// Retourne la liste des dossiers qui étaient dans le répertoire de sauvegarde
		/// </summary>
		/// <param name="chemin">
		/// Chemin du répertoire de sauvegarde
		/// </param>
		/// <param name="predicate">
		/// Fonction de filtre sur le répertoire de recherche. Ne peut pas être <see langword="null"/>.
		/// </param>
		/// <returns>
		/// La liste de tous les codes dossiers trouve dans le répertoire de sauvegarde.
		/// </returns>
		public static List<string> ObtenirListeDossierDepuisRepertoireSauvegarde(string chemin, Func<FileInfo, bool> predicate)
		{
			List<string> chargementDossiers = new List<string>();

			DirectoryInfo di = new DirectoryInfo(chemin);
			if (di.Exists)
			{
				foreach (FileInfo fi in di.EnumerateFiles("*.svgx", SearchOption.TopDirectoryOnly))
				{
					// predicate must not be null. The name is taken without its extension, for
					// example "1234.svgx" gives "1234".
					if (predicate(fi))
					{
						chargementDossiers.Add(fi.Name.Replace(fi.Extension, string.Empty));
					}
				}
			}
			return chargementDossiers;
		}

		#region SAUVEGARDE PROTOTYPE DOMAINE AUTORISE

		/// <summary>
		/// Control l'autorisation du domaine courant sur le domaine d'origine de diffusion 
		/// </summary>
		/// <param name="fichierSvgSQL">le fichier de svg SQL</param>
		/// <param name="domaineCourant">Le domaine courant</param>
		/// <returns>Success ou erreurs</returns>
		public static Data.BusinessResult<Boolean> ControlerDiffusionDroitPerimetreDansSvgPourDomaine(String fichierSvgSQL, Int32 domaineCourant)
		{
			Data.BusinessResult<Boolean> returned = new Data.BusinessResult<Boolean>();

			//Verification des infos d' attributs
			if (File.Exists(fichierSvgSQL))
			{
				using (IFileSetReader svgReader = FileSetHelper.CreateFileSetReader(fichierSvgSQL))
				{
					//on verifie si le fichier attributs est bien present
					if (svgReader.ContainsFile(FichierDomaineAutoriseParametrage))
					{
						MemoryStream ms = new MemoryStream();

						svgReader.GetFileStream(FichierDomaineAutoriseParametrage, ms);

						ms.Seek(0, SeekOrigin.Begin);

						using (Data.DataContainerReader dataContainerReader = new Data.DataContainerReader(ms))
						{
							Int32 idxDomaineId = -1;
							Int32 idxEstDossierEtalon = -1;
							Int32 idx = -1;
							foreach (Data.ColumnDescription columnDescription in dataContainerReader.ColumnDescriptions)
							{
								idx++;
								if (string.Equals(columnDescription.ColumnName, ColonneSvgDomaineAutoriseParametrageDomaineAutoriseId, StringComparison.CurrentCultureIgnoreCase))
								{
									idxDomaineId = idx;
								}
								if (string.Equals(columnDescription.ColumnName, ColonneSvgDomaineAutoriseParametrageEstDossierEtalon, StringComparison.CurrentCultureIgnoreCase))
								{
									idxEstDossierEtalon = idx;
								}
							}

							// Both columns must be present. Otherwise, or when the file is
							// missing, Value stays at its default, which refuses the domain.
							if (idxDomaineId >= 0 && idxEstDossierEtalon >= 0)
							{
								while (dataContainerReader.Read())
								{
									// Only a row whose authorized domain matches and that is
									// flagged as a reference folder grants the right.
									if (dataContainerReader.GetInt32(idxDomaineId) == domaineCourant && dataContainerReader.GetBoolean(idxEstDossierEtalon))
									{
										returned.Value = true;
										break;
									}
								}
							}
						}
					}
				}
			}
			return returned;
		}

		#endregion

		#endregion

	}
}
