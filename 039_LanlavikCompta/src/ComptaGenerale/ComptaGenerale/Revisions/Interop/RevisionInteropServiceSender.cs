using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
	#region RevisionInteropServiceSender

	/// <summary>
	/// Service d'expédition (Compta -> Applications Natives)
	/// </summary>
	public class RevisionInteropServiceSender : CONativeObjectBase
	{
		#region Constructeur(s)

		/// <summary>
		/// Constructeur
		/// </summary>
		public RevisionInteropServiceSender()
			: base("TRevisionInteropServiceReceiver")
		{
		}

		#endregion Constructeur(s)

		#region Méthodes privées

		#region Commandes d'interopérabilité

		/// <summary>
		/// These command names are matched by the native receiver registered in the constructor, so
		/// any renamed value no longer reaches its handler.
		/// </summary>
		private const string COMMANDE_AFFICHER_CLASSEUR_REVISION_PARAM = "COMMANDE_AFFICHER_CLASSEUR_REVISION_PARAM";
		private const string COMMANDE_AFFICHER_CLASSEUR_REVISION_DOSSIER = "COMMANDE_AFFICHER_CLASSEUR_REVISION_DOSSIER";
		private const string COMMANDE_INCREMENTER_PASSE_IMPORT_CLASSEUR = "COMMANDE_INCREMENTER_PASSE_IMPORT_CLASSEUR";
		private const string COMMANDE_INTERROGER_DOSSIER_BRANCHE_CLASSEUR_OUVERT = "COMMANDE_INTERROGER_DOSSIER_BRANCHE_CLASSEUR_OUVERT";
		private const string COMMANDE_SYNCHRO_INFOS_CLASSEUR_REVISION_DOSSIER = "COMMANDE_SYNCHRO_INFOS_CLASSEUR_REVISION_DOSSIER";
		private const string COMMANDE_AFFICHER_EDITION_REVISION_DOSSIER = "COMMANDE_AFFICHER_EDITION_REVISION_DOSSIER";
		/// <summary>
		/// Commande pour la génération du classeur à partir d'une édition lancée depuis la révision
		/// </summary>
		private const string COMMANDE_CALCULERBALEDIDICOS_EDITION_REVISION = "COMMANDE_CALCULERBALEDIDICOS_EDITION_REVISION";

		#endregion Commandes d'interopérabilité

		#endregion Méthodes privées
		#region Méthodes publiques
		#region Classeur Paramètre Conso
		/// <summary>
		/// Afficher le classeur de conso des paramètres
		/// </summary>
		/// <param name="feuille">La feuille de travail</param>
		/// <param name="versionId">la version</param>
		/// <param name="contenuClasseur">Contenut du classeur</param>
		/// <param name="estPerimetreCourantProprietaireFeuille">Si la feuille de travail appartient à la périmmetre de travail courant</param>
		/// <param name="estModifiableParStatut">Champ en lecture seule dans le cas contraire</param>
		/// <param name="listeCodesDico">liste des codes dico utilisés pour le calcul</param>
		/// <returns>Résultat</returns>
		public BusinessResult AfficherClasseur(FeuilleTravail feuille, Guid versionId, string contenuClasseur, bool estPerimetreCourantProprietaireFeuille, bool estModifiableParStatut, List<string> listeCodesDico)
		{
			BusinessResult result = new BusinessResult();
			// A null sheet makes ConstruireInfosClasseurInterop return null, so the native side
			// then receives a serialized null rather than an error raised here.
			string infosClasseurSerialisees = SoapFormater.Serialize(ConstruireInfosClasseurInterop(feuille, versionId, contenuClasseur, estPerimetreCourantProprietaireFeuille, estModifiableParStatut, listeCodesDico));

			BusinessResult nativeExecuteResult;
			// Errors reported by the native side come back only through nativeExecuteResult, which
			// is merged so callers see them in the returned result.
			ExecuteToNativeWorld(COMMANDE_AFFICHER_CLASSEUR_REVISION_PARAM, infosClasseurSerialisees, out nativeExecuteResult);
			result.Merge(nativeExecuteResult);

			return result;
		}

		/// <summary>
		/// Créer l'object infoClasseurInterop à transmettre
		/// </summary>
		/// <param name="feuille">La feuille de travail</param>
		/// <param name="versionId">la version</param>
		/// <param name="contenuClasseur">Contenut du classeur</param>
		/// <param name="estPerimetreCourantProprietaireFeuille">Si la feuille de travail appartient à la périmmetre de travail courant</param>
		/// <param name="estModifiableParStatut">Champ en lecture seule dans le cas contraire</param>
		/// <param name="listeCodesDico">liste des codes dico utilisés pour le calcul</param>
		/// <returns>InfosClasseurInterop</returns>
		private static InfosClasseurInterop ConstruireInfosClasseurInterop(FeuilleTravail feuille, Guid versionId, string contenuClasseur, bool estPerimetreCourantProprietaireFeuille, bool estModifiableParStatut, List<string> listeCodesDico)
		{
			// Stays null when no sheet is given; the caller serializes whatever comes back without
			// checking it.
			InfosClasseurInterop infosClasseur = null;
			if (feuille != null)
			{
				infosClasseur = new InfosClasseurInterop();
				infosClasseur.DomaineId = feuille.DomaineId;
				infosClasseur.FeuilleId = feuille.Id;
				infosClasseur.FeuilleCode = feuille.Code;
				infosClasseur.FeuilleLibelle = feuille.Libelle;
				infosClasseur.VersionId = versionId;
				infosClasseur.Classeur = contenuClasseur;
				infosClasseur.EstPerimetreCourantProprietaireFeuille = estPerimetreCourantProprietaireFeuille;
				infosClasseur.EstModifiableParStatut = estModifiableParStatut;
				// The dictionary codes are wrapped one StringInterop per code, because the interop
				// format carries a container of items rather than a bare list of strings.
				infosClasseur.Dictionnaires = new StringInteropCollectionContainer();
				infosClasseur.Dictionnaires.Items = new List<StringInterop>();
				// listeCodesDico must not be null once a sheet is given; an empty list just sends
				// an empty container.
				foreach (string codeDico in listeCodesDico)
				{
					infosClasseur.Dictionnaires.Items.Add(new StringInterop { Valeur = codeDico });
				}
			}

			return infosClasseur;
		}

		#endregion Classeur Paramètre Conso
		#region Classeur ProgTrv


		/// <summary>
		/// Actualiser le <code>InfosClasseurDossierInterop</code> pour la feuille.
		/// </summary>
		/// <param name="brancheFT">La branche de l'arbre.</param>
		/// <param name="contenuClasseur">Le classeur feuille de travail.</param>
		/// <param name="infoPeriode">Les informations de la période du classeur.</param>
		/// <param name="codeCycle">Le code du cycle auquel la feuille appartient (sans préfixe).</param>
		/// <param name="premierCommentaire">Le premier commentaire affecté à la feuille de travaille.</param>
		/// <param name="estActifGenerationAutoEcri">Booléen provenant de <code>TSAcces.GenerationAutomatiqueEcritures</code> vrai si génération auto dans les écritures</param>
		/// <returns></returns>
		public BusinessResult ActualiserInfoClasseurFT(DossierControleBrancheUI brancheFT, string contenuClasseur, InfoPeriodeClasseurInterop infoPeriode, string codeCycle, string premierCommentaire, bool estActifGenerationAutoEcri)
		{
			BusinessResult result = new BusinessResult();
			// Null is passed for the worksheet settings here and true for the editable flag, so a
			// sync never depends on those settings and always marks the workbook editable.
			string infosClasseurSerialisees = SoapFormater.Serialize(ConsultationDossierControlUIRules.ValoriserInfosClasseurDossierInterop(brancheFT, contenuClasseur, infoPeriode, codeCycle, premierCommentaire, null, true, estActifGenerationAutoEcri));

			BusinessResult nativeExecuteResult;
			ExecuteToNativeWorld(COMMANDE_SYNCHRO_INFOS_CLASSEUR_REVISION_DOSSIER, infosClasseurSerialisees, out nativeExecuteResult);
			result.Merge(nativeExecuteResult);

			return result;
		}

		/// <summary>Affiche l'édition dans Excel pour le dossier courant</summary>
		/// <param name="branche">Branche du chapitre en cours de révision</param>
		/// <param name="chapitre">Chapitre en cours de révision</param>
		/// <param name="cycle">Cycle en cours de révision</param> 
		/// <param name="dossierId">identifiant du Dossier</param>
		/// <param name="paramFeuilTrv">code du paramétrage de la FT</param> 
		/// <param name="periodeWP">Période WP courante</param>
		/// <param name="periodeP">Période P courante sur dossier aprés substit</param>
		/// <param name="dateDebutP">Date de début de la Période P</param>
		/// <param name="periodeWPMoins1">Période WP-1 courante</param>
		/// <param name="periodePMoins1">Période P-1 courante sur dossier avant substit</param>
		/// <param name="dateDebutPMoins1">Date de début de la Période P-1</param>
		/// <param name="periodeWPMoins2">Période WP-2 courante</param>
		/// <param name="periodePMoins2">Période P-2 courante sur dossier</param>
		/// <param name="dateDebutPMoins2">Date de début de la Période P-2</param>
		/// <param name="estFTGrilleSaisie">TRUE si c'est une FT dont le paramétrage est de type grille de saisie</param>
		/// <param name="actionARealiser">Choix concernant le mode d'édition utilisé (classeur ou direct)</param>
		/// <returns>Object BusinessResult qui contient les messages d'erreurs.</returns>
		public BusinessResult AfficherEditionDossier(DossierControleBrancheUI branche, DossierControleBrancheUI chapitre, DossierControleBrancheUI cycle, 
													 Guid dossierId, FeuilleTravail paramFeuilTrv,
													 PeriodeTravail periodeWP, Periode periodeP, string dateDebutP, PeriodeTravail periodeWPMoins1, 
													 Periode periodePMoins1, string dateDebutPMoins1, PeriodeTravail periodeWPMoins2, Periode periodePMoins2, 
													 string dateDebutPMoins2, bool estFTGrilleSaisie, FeuilTrvActionDefaut actionARealiser)
		{
			BusinessResult result = new BusinessResult();
			// Without a branch nothing is sent and the result comes back empty, with no error
			// added.
			if (branche != null)
			{
				string infosClasseurSerialisees = SoapFormater.Serialize(ConsultationDossierControlUIRules.ValoriserInfosEditionDossierInterop(
					branche, chapitre, cycle, dossierId, paramFeuilTrv, periodeWP, periodeP, dateDebutP, periodeWPMoins1, periodePMoins1, 
					dateDebutPMoins1, periodeWPMoins2, periodePMoins2, dateDebutPMoins2, estFTGrilleSaisie, actionARealiser));
								 
				BusinessResult nativeExecuteResult;
				ExecuteToNativeWorld(COMMANDE_AFFICHER_EDITION_REVISION_DOSSIER, infosClasseurSerialisees, out nativeExecuteResult);
				result.Merge(nativeExecuteResult);
			}

			return result;
		}

		/// <summary>Affiche le classeur des branches pour la révision</summary>
		/// <param name="brancheFT">Branche de la feuille de travail en cours</param>
		/// <param name="chapitre">Chapitre en cours de révision</param>
		/// <param name="contenuClasseur">Contenut du classeur</param>
		/// <param name="infoPeriode">Informations de période.</param>
		/// <param name="codeCycle">Code du cycle.</param>
		/// <param name="premierCommentaire">Premier commentaire de la FT.</param>
		/// <param name="paramFeuilTrv">Paramétrage de la FT en cours</param>
		/// <param name="estModifiable">Si la FT est modifiable (Etat de la branche à des statuts lisibles)</param>
		/// <param name="estActifGenerationAutoEcri">Booléen provenant de <code>TSAcces.GenerationAutomatiqueEcritures</code> vrai si génération auto dans les écritures</param>		
		/// <returns>Un object BusinessResult qui contient les messages d'erreurs</returns>
		public BusinessResult AfficherClasseurDossier(DossierControleBrancheUI brancheFT, DossierControleBrancheUI chapitre, string contenuClasseur,
													  InfoPeriodeClasseurInterop infoPeriode, string codeCycle, string premierCommentaire, 
													  FeuilleTravail paramFeuilTrv, bool estModifiable, bool estActifGenerationAutoEcri)
		{
			BusinessResult result = new BusinessResult();
			// The supervisor visa of the chapter is set after the shared build step, because only
			// the display command carries it.
			InfosClasseurDossierInterop infosClasseurDossierInterop = ConsultationDossierControlUIRules.ValoriserInfosClasseurDossierInterop(brancheFT, contenuClasseur, infoPeriode, codeCycle, premierCommentaire, paramFeuilTrv, estModifiable, estActifGenerationAutoEcri);
			infosClasseurDossierInterop.SupervisaChapitre = ConsultationDossierControlUIRules.ObtenirInfoVisaPourClasseurInterop(chapitre, true);
			string infosClasseurSerialisees = SoapFormater.Serialize(infosClasseurDossierInterop);

			BusinessResult nativeExecuteResult;
			ExecuteToNativeWorld(COMMANDE_AFFICHER_CLASSEUR_REVISION_DOSSIER, infosClasseurSerialisees, out nativeExecuteResult);
			result.Merge(nativeExecuteResult);

			return result;
		}

		/// <summary>Incrèmente la passe du classeur</summary>
		/// <param name="brancheFT">Branche de la feuille de travail en cours</param>
		/// <returns>Résultat d'opération</returns>
		public BusinessResult<ProgTrvPerioBrancheFeuilTrvTableur> IncrementerPasseImport(DossierControleBrancheUI brancheFT)
		{
			BusinessResult<ProgTrvPerioBrancheFeuilTrvTableur> result = new BusinessResult<ProgTrvPerioBrancheFeuilTrvTableur>();
			// With no branch or no sheet, the method returns an empty result whose Value is left
			// unset.
			if (brancheFT != null && brancheFT.FeuilTrv != null)
			{
				//Récupération du tableur envoyé
				string tableurEncode = string.Empty;
				// A missing spreadsheet is sent as an empty string rather than null, so the native
				// side always receives text.
				if (brancheFT.FeuilTrv.Tableur != null && brancheFT.FeuilTrv.Tableur.Tableur != null)
				{
					// The spreadsheet bytes are Base64-encoded so they travel as text inside the
					// SOAP payload.
					tableurEncode = Convert.ToBase64String(brancheFT.FeuilTrv.Tableur.Tableur);
				}
				InfosClasseurDossierInterop infosClasseur = ConsultationDossierControlUIRules.ConstruireInfosClasseurDossierInterop(brancheFT, tableurEncode, false);
				// Only the P period id is filled in; the native side gets no other period
				// information for this command.
				infosClasseur.InfoPeriode = new InfoPeriodeClasseurInterop()
				{
					PeriodePId = brancheFT.FeuilTrv.PeriodeId
				};
				string infosClasseurSerialisees = SoapFormater.Serialize(infosClasseur);
				InfosClasseurDossierInterop retour;
				BusinessResult resultNative;
				String serializedResult = ExecuteToNativeWorld(COMMANDE_INCREMENTER_PASSE_IMPORT_CLASSEUR, infosClasseurSerialisees, out resultNative);
				result.Merge(resultNative);
				// An empty reply leaves Value unset while any native errors are still merged.
				if (!StringHelper.IsNullOrEmpty(serializedResult))
				{
					SoapFormater.DeserializeString(serializedResult, out retour);
					if (retour != null)
					{
						result.Value = ProgTrvBrancheUITransformation.InfosClasseurDossierInteropVersProgTrvPerioBrancheFeuilTrv(retour).Tableur;
						if (brancheFT.FeuilTrv.Tableur != null)
						{
							// The dictionary codes do not travel back from the native side, so
							// they are copied from the branch the caller passed in.
							result.Value.listeCodesDico = brancheFT.FeuilTrv.Tableur.listeCodesDico;
						}
					}
				}
			}
			return result;
		}

		/// <summary>Teste si au moins la branche pour l'id de créateur  est ouvert</summary>
		/// <param name="infoClasseur">InfosClasseurDossierInterop qui contiennent les infos pour le chapitre. </param>		
		/// <returns>Un object BusinessResult qui contient les messages d'erreurs, retourne True si le classeur est ouvert</returns>
		public BusinessResult<bool> InterrogerDossierBrancheClasseurOuvert(InfosClasseurDossierInterop infoClasseur)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			string infosClasseurSerialisees = SoapFormater.Serialize(infoClasseur);
			BusinessResult nativeExecuteResult;
			// The native side answers with a string; only "-1" means open, and any other non-empty
			// reply means closed.
			string serialize = ExecuteToNativeWorld(COMMANDE_INTERROGER_DOSSIER_BRANCHE_CLASSEUR_OUVERT, infosClasseurSerialisees, out nativeExecuteResult);
			// On an empty reply Value keeps its default of false, so the caller cannot tell
			// "closed" from "no answer".
			if (!StringHelper.IsNullOrEmpty(serialize))
			{
				bool estOpen = false;
				if (Object.Equals(serialize, "-1"))
				{
					estOpen = true;
				}
				result.Value = estOpen;
			}
			result.Merge(nativeExecuteResult);

			return result;
		}
		#endregion Classeur ProgTrv
		#region Classeur Edition
		/// <summary>
		/// Calculer la balance des dictionnaires pour l'édition
		/// </summary>
		/// <param name="listeDicos">Liste des codes dictionnaires</param>
		/// <returns>Un object BusinessResult qui contient les messages d'erreurs</returns>
		public BusinessResult CalculerBalanceDicosEdigen(StringInteropCollectionContainer listeDicos)
		{
			BusinessResult result;
			// The result built by the native call is returned as is, with no local wrapper around
			// it.
			ExecuteToNativeWorld(COMMANDE_CALCULERBALEDIDICOS_EDITION_REVISION, SoapFormater.Serialize(listeDicos), out result);

			return result;
		}

		#endregion
		#endregion Méthodes publiques
	}
	#endregion RevisionInteropServiceSender
}
