using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Interop
{
	/// <summary>
	/// Désigne l'objet chargé de la sauvegarde des lots de dossiers.
	/// </summary>
	public class SauvegardeLotDossierInterop : CONativeObjectBase
	{
		/// <summary>
		/// Le code sauvegarde lot dossier pour une commande.
		/// </summary>
		private const string CstCommandSauvegarderLotDossier = "SVGLotDossier";

		/// <summary>
		/// Le code de remontée de lot de dossiers sans mise à jour de la fiche client pour une commande.
		/// </summary>
		private const string CstCommandRemonterLotDossiersSansMajFicheClient = "RemonterLotDossiersSansMajFicheClient";

		/// <summary>
		/// Le code sauvegarde lot dossier en mode silencieux pour une commande.
		/// </summary>
		private const string CstCommandSauvegarderLotDossierSilencieux = "SVGLotDossierSilencieux";

		/// <summary>
		/// Constructeur
		/// </summary>
		public SauvegardeLotDossierInterop() : base("TSvgLotDossierInteropReceiver")
		{
		}

		/// <summary>
		/// Permet de lancer une sauvegarde de dossier
		/// </summary>
		/// <param name="repertoireDestination">Le répertoire de destination pour la sauvegarde ISY en cours d'exécution "CYYOURTE" par exemple</param>
		/// <param name="repertoireFichierListeDossier">Le chemin du fichier CSV a rechercher en remontée et gestion des erreurs</param>
		/// <param name="estLanceModeSilencieux">Valeur permettant de savoir si la sauvegarde a été lancée en mode silencieux</param>
		/// <example>var resultat = ExecuterSauvegardeDossier("CYYOURTE", "C:/Fichiers/NomFichier.csv", true);</example>
		/// <returns>Retourne un résultat avec la norme IP</returns>
		public BusinessResult ExecuterSauvegardeDossier(string repertoireDestination, string repertoireFichierListeDossier, bool estLanceModeSilencieux)
		{
			BusinessResult br;

			// Both paths are joined with ';' into a single payload, so a ';' inside either path
			// would break the split on the native side.
			string parametres = string.Format("{0};{1}", repertoireDestination, repertoireFichierListeDossier);

			if (!estLanceModeSilencieux)
			{
				ExecuteToNativeWorld(CstCommandSauvegarderLotDossier, parametres, out br);
			}
			else
			{
				ExecuteToNativeWorld(CstCommandSauvegarderLotDossierSilencieux, parametres, out br);

				// In silent mode the native result is thrown away and an empty successful result
				// is returned, even if the backup failed.
				br = new BusinessResult();
			}

			return br;
		}

		/// <summary>
		/// Permet de remonter un lot de dossiers sans mise à jour de la fiche client
		/// </summary>
		/// <param name="repertoireCheminSVGARemonter">Le répertoire vers les fichiers sauvegardes a remonter voir la fonction RemonterLotDossiersSansMajFicheClient</param>
		/// <example>var resultat = ExecuterRemonterLotDossiersSansMajFicheClient("C:/SauvegardeISY/CompteGeneral/2023-11-30_12-00");</example>
		/// <returns>Retourne un résultat avec la norme IP</returns>
		public BusinessResult ExecuterRemonterLotDossiersSansMajFicheClient(string repertoireCheminSVGARemonter)
		{
			BusinessResult br;

			// A null or empty path sends nothing and returns an empty successful result.
			if (!string.IsNullOrEmpty(repertoireCheminSVGARemonter))
			{
				ExecuteToNativeWorld(CstCommandRemonterLotDossiersSansMajFicheClient, repertoireCheminSVGARemonter, out br);
			}
			else
			{
				br = new BusinessResult();
			}

			return br;
		}
	}
}
