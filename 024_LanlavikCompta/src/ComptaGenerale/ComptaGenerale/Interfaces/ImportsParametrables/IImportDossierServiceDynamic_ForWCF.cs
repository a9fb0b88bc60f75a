#region Imports...
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
#endregion



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Gestion des import de dossier dans la plateforme collaborative
	/// </summary>
	[ServiceContract(Name = "IImportDossierService")]
	[StandardFaults]
    public interface IImportDossierServiceDynamic_ForWCF
	{
		#region ImportDossier
		/// <summary>
		/// Ajouter l'import dossier
		/// </summary>
		/// <param name="importDossier">ImportDossier</param>
		/// <returns>ResultatImportDossier</returns>
		[OperationContract]
		BusinessResult AjouterImportDossier(ImportDossier importDossier);

		/// <summary>
		/// Suppression de la clé rupture sur l'import dossier
		/// </summary>
		/// <param name="importDossier">ImportDossier</param>
		/// <returns>ResultatImportDossier</returns>
		[OperationContract]
		BusinessResult SupprimerCleRupture(ImportDossier importDossier);

		/// <summary>
		/// Charger l'import dossier par Id
		/// </summary>
		/// <param name="paramCollaboratif">ParamImportsDossiers</param>
		/// <param name="niveauContenu">NiveauContenu</param>
		/// <returns>BRImportDossier</returns>
		[OperationContract]
		BusinessResult<ImportDossier> ChargerImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

		/// <summary>
		/// Charger l'ImportDossier par Id
		/// </summary>
		/// <param name="dossierId">DossierId</param>
		/// <param name="interfaceDossierId">InterfaceDossierId</param>
		/// <param name="importDossierId">ImportDossierId</param>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="niveauContenu">NiveauContenu</param>
		/// <returns>BRImportDossier</returns>
		[OperationContract]
		BusinessResult<ImportDossier> ChargerImportDossierParId(System.Guid dossierId, System.Guid interfaceDossierId, System.Guid importDossierId, int domaineId, NiveauContenuImportDossier niveauContenu);

		/// <summary>
		/// Chargement de la liste des import dossier
		/// </summary>
		/// <param name="paramCollaboratif">ParamImportDossier</param>
		/// <param name="niveauContenu">NiveauContenu</param>
		/// <returns>BRImportDossierListe</returns>
		[OperationContract]
		BusinessResult<List<ImportDossier>> ChargerListeImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

		/// <summary>
		/// Charger liste import dossier
		/// </summary>
		/// <param name="dossierId">DossierId</param>
		/// <param name="interfaceDossierId">InterfaceDossierId</param>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="niveauContenu">NiveauContenu</param>
		/// <returns>BRImportDossierListe</returns>
		[OperationContract]
		BusinessResult<List<ImportDossier>> ChargerListeImportDossier(Guid dossierId, Guid interfaceDossierId, int domaineId, NiveauContenuImportDossier niveauContenu);

		/// <summary>
		/// Modifier la liste des imports dossiers
		/// </summary>
		/// <param name="listeImportDossier">ListeImportDossier</param>
		/// <returns>BRImportDossierListe</returns>
		[OperationContract]
		BusinessResult ModifierListeImportDossier(List<ImportDossier> listeImportDossier);

		/// <summary>
		/// Modifier l'import dossier
		/// </summary>
		/// <param name="importDossier">ImportDossier</param>
		/// <param name="typeInterface">TypeInterface</param>
		/// <returns>BRImportDossier</returns>
		[OperationContract]
		BusinessResult ModifierImportDossier(ImportDossier importDossier, TypeInterface? typeInterface);

		/// <summary>
		/// Suppression de l'import dossier
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <returns>BRImportDossier</returns>
		/// <remarks>Cette suppression supprime aussi les lignes de l'import</remarks>
		[OperationContract]
		BusinessResult SuprimerImportDossier(ParamCollaboratif paramCollaboratif);

		/// <summary>
		/// Annulation du traitement actuellement réalisé sur l'importDossier
		/// </summary>
		/// <param name="paramCollaboratif">ParamImportDossier</param>
		/// <returns>BrImportDossier</returns>
		[OperationContract]
		BusinessResult ArreterTraitementImport(ParamCollaboratif paramCollaboratif);

		/// <summary>
		/// Charger liste import dossier detail
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="niveauContenu">NiveauContenu</param>
		/// <returns>BRImportDossierListe</returns>
		[OperationContract]
		BusinessResult<List<ImportDossier>> ChargerListeImportDossierDetail(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

		/// <summary>
		/// Charger liste compte d'une entrée d'un import ligne
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <returns>BrListeStringParlisteString</returns>
		[OperationContract]
		BusinessResult<List<Tuple<string, string>>> ChargerListeCompteEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Charger liste des journaux dans les lignes d'un import
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <returns>BrListeStringParlisteString</returns>
		[OperationContract]
		BusinessResult<List<string>> ChargerListeJournauxEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Charger liste des codes activités dans les lignes d'un import
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <returns>BrListeStringParlisteString</returns>
		[OperationContract]
		BusinessResult<List<string>> ChargerListeActivitesEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Charger liste des codes Tva dans les lignes d'un import
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <returns>BrListeStringParlisteString</returns>
		[OperationContract]
		BusinessResult<List<string>> ChargerListeTVAEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Charger liste des modes réglement dans les lignes d'un import
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <returns>BrListeStringParlisteString</returns>
		[OperationContract]
		BusinessResult<List<string>> ChargerListeModeReglementEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Permet de modifier un import dossier avec un nouvel état
		/// </summary>
		/// <param name="importDossier">L'Import Dossier</param>
		[OperationContract]
		BusinessResult EnregistrerImportDossierSansModifierEtat(ImportDossier importDossier);

		/// <summary>
		/// On remonte les N premières lignes
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="nbLignes">Nb Lignes</param>
		/// <returns>BrListeImportDossierLigne</returns>
		[OperationContract]
		BusinessResult<ImportDossierFlux> SelectionnerNPremiereLigne(ParamCollaboratif paramCollaboratif, int nbLignes);

		/// <summary>
		/// Charger l'import dossier synthese
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <returns>BRImportDossierSynthese</returns>
		[OperationContract]
		BusinessResult<ImportDossierSynthese> ChargerImportDossierSynthese(ParamCollaboratif paramCollaboratif);
		#endregion

		#region Import ligne anomalie

		/// <summary>
		/// Charger liste import ligne anomalie
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="filtreAnomalieGravite">FiltreGravite</param>
		/// <param name="filtreResultatTraitement">Filtre Resultat Traitement</param>
		/// <returns>BRImportLigneAnomalie</returns>
		[OperationContract]
		BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalie(ParamCollaboratif paramCollaboratif, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement);

		/// <summary>
		/// Charger liste import ligne anomalie avec pagination
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="range">Range</param>
		/// <param name="page">Page</param>
		/// <param name="filtreAnomalieGravite">FiltreGravite</param>
		/// <param name="filtreResultatTraitement">Filtre Resultat Traitement</param>
		/// <returns>BRListeImportLigneAnomalie</returns>
		[OperationContract]
		BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieAvecPagination(ParamCollaboratif paramCollaboratif, int range, int page, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement);

		/// <summary>
		/// Chargement de la liste des Ligne avec pagination
		/// </summary>
		/// <param name="paramImportsDossiers">ParamCollaboratif</param>
		/// <param name="range">Range</param>
		/// <param name="page">Page</param>
		/// <param name="typeInterface">Type Interface</param>
		/// <param name="filtreResultatTraitement">Filtre Resultat Traitement</param>
		/// <returns>BrListeImportLigneResultat</returns>
		[OperationContract]
		BusinessResult<List<ImportLigneResultat>> ChargerListeLigneAvecPagination(ParamCollaboratif paramImportsDossiers, int range, int page, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface, FiltreResultatTraitement filtreResultatTraitement);

		/// <summary>
		/// Charger la ligne associée à l'anomalie
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="typeInterface">TypeInterface</param>
		/// <param name="ligneId">LigneId</param>
		/// <param name="ecritureId">EcritureId</param>
		/// <param name="filtreAnomalieGravite">FiltreGravite</param>
		/// <returns>BRImportDossierLigneAnomalie</returns>
		[OperationContract]
		BusinessResult<List<ImportLigneResultat>> ChargerLigneAssocieeAnomalie(ParamCollaboratif paramCollaboratif, TypeInterface typeInterface, Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite);

		/// <summary>
		/// Supprime toutes les lignes et les anomalies de ce dossier/import d'un dossier
		/// </summary>
		/// <param name="paramCollaboratif">Param collaboratif</param>
		/// <returns>BRImportDossier</returns>
		[OperationContract]
		BusinessResult SupprimerLignesEtAnomaliesImport(ParamCollaboratif paramCollaboratif);

		/// <summary>
		/// Charger liste import ligne anomalie par LigneId
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="ligneId">LigneId</param>
		/// <param name="ecritureId">ecritureId</param>
		/// <param name="filtreAnomalieGravite">FiltreGravite</param>
		/// <returns>BRImportLigneAnomalie</returns>
		[OperationContract]
		BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieParLigneId(ParamCollaboratif paramCollaboratif, Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite);
		#endregion

		#region Récupérer la liste des comptes dans les interfaces de communication

		/// <summary>
		/// Chargement de la liste des comptes à créer
		/// </summary>
		/// <param name="domaineId">Domaine Id d'import</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="importDossierId">Import Dossier Id</param>
		/// <returns>objet Résultat KO ou List[CompteCreationParam]</returns>
		[OperationContract]
		BusinessResult<List<CompteCreationParam>> ChargerListeCompte(int domaineId, Guid dossierId, Guid importDossierId);

		#endregion

		#region Methode de suppression

		/// <summary>
		/// Supprimer les lignes de l'import dossier en fonction des états des lignes
		/// </summary>
		/// <param name="paramCollaboratif">ParamCollaboratif</param>
		/// <param name="listeEtatLigne">ListeEtatLigne</param>
		/// <returns>BRImportDossier</returns>
		[OperationContract]
		BusinessResult SupprimerImportDossierLigneSelonEtat(ParamCollaboratif paramCollaboratif, List<EtatLigne> listeEtatLigne);

		/// <summary>
		/// Supprimer les différents type d'anomalie d'une ligne
		/// </summary>
		/// <param name="paramCollaboratif">Param collaboratif</param>
		/// <param name="listeDescriptionAnomalie">Liste type d'anomalie à supprimer</param>
		/// <returns>Succès ou BusinessFaultCode</returns>
		[OperationContract]
		BusinessResult SupprimerListeImportDossierLigneAnomalieSelonDescription(ParamCollaboratif paramCollaboratif, List<DescriptionAnomalie> listeDescriptionAnomalie);

		#endregion

		#region AJOUT
		/// <summary>
		/// Permet d'ajouter une liste d'info structuré ayant une anomalie et d'ajouter les lignes d'anomalies correspondantes
		/// </summary>
		/// <param name="paramCollaboratif">Param collaboratif</param>
		/// <param name="listImportLigneInfoStructurees">Liste d'info issues du pré-traitement</param>
		[OperationContract]
		BusinessResult AjouterModifierListeInfoLigneStructureAvecAnomalie(ParamCollaboratif paramCollaboratif, List<ImportLigneInfoStructurees> listImportLigneInfoStructurees);

		/// <summary>
		/// Permet d'ajouter une liste d'info structuré ayant une anomalie et d'ajouter les lignes d'anomalies correspondantes
		/// </summary>
		/// <param name="listImportLigneInfoStructurees">Liste d'info issues du pré-traitement</param>
		[OperationContract]
		BusinessResult AjouterListeInfoLigneStructureAvecAnomalie(List<ImportLigneInfoStructurees> listImportLigneInfoStructurees);

		/// <summary>
		/// Charger la liste des ImportLigneInfoStructurees des lignes au statut "En attente de pré-traitement"
		/// </summary>
		[OperationContract]
		BusinessResult<List<List<string>>> ChargerListeDonneePretraite(ParamCollaboratif paramImportsDossiers);


		#endregion

		#region Import de fichier
		/// <summary>
		/// Fonction d'import du fichier Tortalia standard
		/// </summary>
		/// <param name="importFichierECRParam">Paramètre utilises pour l’import du fichier</param>
		/// <returns>
		/// Objet résultat RetourImportFichierECRV1.
		/// Le contexte de retour indique l’objet ImportDossier créé, le nom du fichier Import Standard informe du fichier contenant le récapitulatif du traitement.
		/// Le résultat peut informer d’un échec d’import de l’objet ImportDossier
		/// </returns>
		[OperationContract]
		RetourImportFichierECRV1 ImporterFichierTortaliaStandard(ImportFichierECRParamV1 importFichierECRParam);
		#endregion

		/// <summary>
		/// Vérifier si la suppression est possible dans l'import
		/// </summary>
		/// <param name="paramImportsDossiers">Param collaboratif</param>
		/// <param name="estDemandeUtilisateurExterne">Demande d'un utilisateur externe</param>
		[OperationContract]
		BusinessResult VerifierSuppressionEstPossibleDansImport(ParamCollaboratif paramImportsDossiers, bool estDemandeUtilisateurExterne);

		/// <summary>
		/// Modifie l'état de l'importDossier et retourne celui mis à jour
		/// </summary>
		/// <param name="paramCollaboratif">Param collaboratif</param>
		/// <param name="etatImportDossier">Etat de l'import à mettre à jour</param>
		[OperationContract]
		BusinessResult<ImportDossier> ChangerEtatImportDossier(ParamCollaboratif paramCollaboratif, EtatImportDossier ? etatImportDossier);

		/// <summary>
		/// Permet de récupérer le dernier rapport créé sur le dossier (le dernier modifié)
		/// </summary>
		/// <param name="fonctionnelId">ID du dossier ou de l'import dossier</param>
		/// <returns>Succès (Rapport) ou false</returns>
		[OperationContract]
		BusinessResult<TreatmentReport> ChargerDernierRapportTraitement(Guid fonctionnelId);

		/// <summary>
		/// Charge l'état de l'import dossier,
		/// </summary>
		/// <param name="paramImportsDossiers">Paramètre d'import</param>
		/// <returns>Etat de l'import dossier</returns>
		[OperationContract]
		BusinessResult<EtatImportDossier> Etatimportdossier(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Permet de démarrer un traitement d'import de façon asynchrone
		/// </summary>
		/// <param name="domaineId">Domaine Interface du traitement</param>
		/// <param name="dossierId">Dossier d'import du traitement</param>
		/// <param name="importDossierId">Import Dossier du traitement</param>
		/// <returns>Succès ou BusinessFaultCode</returns>
		[OperationContract]
		BusinessResult DemarrerTraitementImportParamAsynchrone(int domaineId, Guid dossierId, Guid importDossierId);


        /// <summary>
        /// Runs the follow-up work after an import changes state. The caller passes the import in
        /// its current state plus the state it had before, so the service can tell which transition
        /// happened. Unlike ChangerEtatImportDossier, the previous state here cannot be null, so a
        /// caller must always know the old state. WCF serializes the import into the request, so
        /// any change the service makes to importCourant never reaches the caller's object. The
        /// plain BusinessResult return only reports success or failure. To see the resulting state,
        /// reload the import, for example with ChargerImportDossierParId. WCF matches operations
        /// and parameters by name, so renaming either parameter breaks existing clients even if the
        /// types stay the same.
        /// </summary>
        [OperationContract]
		BusinessResult TraitementChangementEtatImport(ImportDossier importCourant, EtatImportDossier ancienEtatImport);

		/// <summary>
		/// Permet de mettre à jour l'état d'import du dossier selon les états des lignes. Mettre à hasTraitementAsynchroneChangementEtatEnCours à true dans le parametre ObtenirParametrageCommun
		/// </summary>
		/// <param name="importDossier">ImportDossierId</param>
		[OperationContract]
		BusinessResult<bool> MiseAJourEtatImport(ImportDossier importDossier);

        /// <summary>
        /// Builds the result rows for the line and anomaly screens from lines already loaded by an
        /// earlier call. The whole BusinessResult is taken as a parameter, so its failure state
        /// travels with it and is serialized into the request along with the list. All the lines
        /// cross the wire again, so large imports cost a full second transfer. Prefer the paginated
        /// ChargerListeLigneAvecPagination when only one page is needed. TypeInterface here is the
        /// Collaboratif enumeration brought in by the using directives.
        /// ChargerListeLigneAvecPagination names the same type with its full namespace, so changing
        /// the imports must not switch this parameter to another TypeInterface. Renaming or
        /// reordering the parameters also breaks existing WCF clients.
        /// </summary>
        [OperationContract]
		BusinessResult<List<ImportLigneResultat>> ConstruireListeImportDossierResultat(ParamCollaboratif paramCollaboratif, BusinessResult<List<ImportLigneInfoStructurees>> brListeLigne,  TypeInterface typeInterface);
	}
}
