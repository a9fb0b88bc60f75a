using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region des Interfaces
    /// <summary>
    /// le service de gestion des écritures
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcritureService : IServiceBase, IPreferenceValeurService<CO_PrefEcritureDossier>, IPreferenceComptaService<TypeSaisieEcrituresPrefDossier>
    {
        /// <summary>
        /// Ajouter une écriture dans le dossier
        /// </summary>
        /// <param name="ecriture">ecriture à ajouter</param>
        /// <param name="niveauContenuEcriture">niveau de contenu écriture à enregistrer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu mouvement à enregistrer</param>
        /// <param name="appelant">module appelant</param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract]
        BusinessResult<DateTime> AjouterEcriture(Ecriture ecriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant);

        /// <summary>
        /// Ajouter une écriture dans le dossier avec des infos annexes
        /// </summary>
        /// <param name="ecriture">ecriture à ajouter</param>
        /// <param name="infosAnnexe">infos annexes</param>
        /// <param name="niveauContenuEcriture">niveau de contenu écriture à enregistrer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu mouvement à enregistrer</param>
        /// <param name="appelant">module appelant</param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract]
        [ServiceKnownType(typeof(MvtLettrage))]
        BusinessResult<DateTime> AjouterEcritureAvecInfosAnnexes(
            Ecriture ecriture,
            SaisieEcrituresInfosAnnexes infosAnnexe,
            NiveauContenuEcriture niveauContenuEcriture,
            NiveauContenuMouvement niveauContenuMouvement,
            ModuleAppelant appelant);

        /// <summary>
        /// Ajouter une écriture dans le dossier, avec donnée NumeroEcriOrigine
        /// </summary>
        /// <param name="ecriture">ecriture à ajouter</param>
        /// <param name="appelant">module appelant</param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract(Name = "AjouterEcritureNonEtendu")]
        BusinessResult<DateTime> AjouterEcriture(
            Ecriture ecriture, 
            ModuleAppelant appelant,
            NumeroOrdreEcriture numeroOrdre);

        /// <summary>
        /// Ajouter une liste d'écritures dans le dossier
        /// </summary>
        /// <param name="listeEcriture">liste d'écriture à ajouter</param>
        /// <param name="niveauContenuEcriture">niveau de contenu écriture à enregistrer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu mouvement à enregistrer</param>
        /// <param name="appelant">module appelant</param>
        /// <param name="estSynchro"></param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract]
        BusinessResult<DateTime> AjouterListeEcriture(List<Ecriture> listeEcriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant, bool estSynchro = false);

        /// <summary>
        /// Ajouter une liste d'écritures dans le dossier pour duplication
        /// </summary>
        /// <param name="listeEcriture">liste d'écriture à ajouter</param>
        /// <param name="appelant">module appelant</param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract]
        BusinessResult<int> AjouterListeEcriturePourDuplication(List<Ecriture> listeEcriture, ModuleAppelant appelant);

        /// <summary>
        /// Modifier une écriture dans le dossier
        /// </summary>
        /// <param name="ecriture">ecriture à modifier</param>
        /// <param name="listeMouvementAjoutes">Mouvements ajoutés</param>
        /// <param name="listeMouvementModifies">Mouvements modifiés</param>
        /// <param name="listeMouvementIdSupprimes">Mouvements supprimes</param>
        /// <param name="niveauContenuEcriture">niveau de contenu écriture à enregistrer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu mouvement à enregistrer</param>
        /// <param name="appelant">module appelant</param>
        /// <returns>Résultat de la mise à jour</returns>
        [OperationContract]
        BusinessResult<RetourModifierEcriture> ModifierEcriture(Ecriture ecriture, List<Mouvement> listeMouvementAjoutes, List<Mouvement> listeMouvementModifies, List<Guid> listeMouvementIdSupprimes, 
            NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant);

        /// <summary>
        /// Supprimer une écriture dans le dossier
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="ecritureId">ecritureId</param>
        /// <param name="appelant">Module appelant</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerEcriture(Guid dossierId, Guid ecritureId, ModuleAppelant appelant);

        /// <summary>
        /// Suppression d'une liste d'écritures en base
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="listeEcritureId">Liste des écritures à supprimer</param>
        /// <returns>Business Result</returns>
        [OperationContract]
        BusinessResult<int> SupprimerListeEcritureSupprimable(Guid dossierId, List<Guid> listeEcritureId, ModuleAppelant appelant);

        /// <summary>
        /// Supprimer les écritures d'une provenance après une date (date de fin de période d'un module qui a importé du mouvement que l'utilisateur 
        /// veut supprimer)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateFinPeriodeSuppression"></param>
        /// <param name="exerciceId"></param>
        /// <param name="estPeriodeSuppressionSituation"></param>
        /// <param name="listeProvenanceEcriture"></param>
        /// <param name="moduleAppelant"></param>
        /// <param name="listeClasseEcriture"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerListeEcritureModule(
            Guid dossierId, 
            DateTime dateFinPeriodeSuppression, 
            Guid? exerciceId, 
            bool estPeriodeSuppressionSituation, 
            List<ProvenanceEcriture> listeProvenanceEcriture, 
            ModuleAppelant moduleAppelant, 
            List<ClasseEcriture> listeClasseEcriture);

        /// <summary>
        /// Supprimer une liste d'écritures en effectuant les contrôles nécessaires. A utiliser depuis des batchs !
        /// </summary>
        /// <param name="traitementId"></param>
        /// <param name="typeAppelant"></param>
        /// <param name="utilisateur"></param>
        /// <param name="filtre"></param>
        /// <param name="estVersionPrestataire"></param>
        /// <param name="estRecuperationEcriANouveauExtournesExo1Coche">Indique si la récupération des écritures A nouveau extournées de l'exercice 1 est cochée</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo2Coche"></param>
        /// <param name="listeDeclarationTvaSelectionnees">liste DeclarationTvaAsupprimee pour recalcul des status default</param>
        /// <param name="estAlimentationTableEcriSup">Permet de savoir si on enregistre ou non les écritures supprimées dans la table des écritures supprimées</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerListeEcritureAvecControle(
            Guid traitementId, 
            TypeAppelantEchange typeAppelant, 
            string utilisateur, 
            FiltreSuppressionPrealableEcriture filtre,
            bool estVersionPrestataire,
            bool estRecuperationEcriANouveauExtournesExo1Coche,
            bool estRecuperationEcriANouveauExtournesExo2Coche,
            List<DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees,
            bool estAlimentationTableEcriSup);

        /// <summary>
        /// Ajouter une écriture dans la table des écritures Supprimées
        /// </summary>
        /// <param name="ecriSupprimee"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult AjouterEcriSupprimee(EcritureSupprimee ecriSupprimee);

        /// <summary>
        /// Charger la liste des écritures
        /// </summary>
        /// <param name="filtreEcriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="ecritureContexteReprise"></param>
        /// <returns></returns>
        [OperationContract]
        PaginatedBusinessResult<EcritureContexteReprise, List<Ecriture>> ChargerListeEcriture(FiltreEcriture filtreEcriture,                                                                                                             NiveauContenuEcriture niveauContenuEcriture,
                                                                                               NiveauContenuMouvement niveauContenuMouvement,
                                                                                               EcritureContexteReprise ecritureContexteReprise);

        /// <summary>
        /// Charger la liste des écritures
        /// </summary>
        /// <param name="filtreEcriture"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <param name="ecritureContexteReprise"></param>
        /// <param name="appelant"></param>
        /// <returns></returns>
        [OperationContract]
        PaginatedBusinessResult<EcritureContexteReprise, List<Ecriture>> ChargerListeEcritureV2(FiltreEcriture filtreEcriture,
                                                                                               NiveauContenuEcriture niveauContenuEcriture,
                                                                                               NiveauContenuMouvement niveauContenuMouvement,
                                                                                               EcritureContexteReprise ecritureContexteReprise,
                                                                                               ModuleAppelant appelant);

        /// <summary>
        /// Charger une liste d'écritures avec les données souhaitées
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeEcritureId"></param>
        /// <param name="niveauContenuEcriture"></param>
        /// <param name="niveauContenuMouvement"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Ecriture>> ChargerListeEcritures(Guid dossierId, List<Guid> listeEcritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement);

        /// <summary>
        /// Charge la liste des écriture id à supprimer préalablement à la suppression de écriture
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeEcritureId(FiltreSuppressionPrealableEcriture filtre);

        /// <summary>
        /// Charger le dernier numéro de pièce d'un journal
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> DonnerDernierNoPieceJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Charger le dernier numéro de pièce d'un exo
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> DonnerDernierNoPieceExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger le dernier journal pour saisie écritures dans table COMPTA_EXERCICE_USER
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="utilisateurId"></param>
        /// <param name="masque"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid?> DonnerDernierJournalPourMasque(Guid dossierId, Guid exerciceId, Guid utilisateurId, MasqueSaisieEcriture masque);

        /// <summary>
        /// Contrôler si le numéro de pièce est unique dans l'exercice ou dans l'exercice et le journal concerné
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="ecritureId"></param>
        /// <param name="noPiece"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ControlerUniciteNoPiece(Guid dossierId, Guid exerciceId, Guid? journalId, Guid ecritureId, string noPiece);

        /// <summary>
        /// Donner la dernière date de pièce
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DateTime?> DonnerDatePieceDerniereEcriture(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// charge id du compte contrepartie de la derniere écriture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid?> ChargerCptContrepartieIdDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Charger la liste des périodes avec les informations de visa
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns></returns>
        /// <remarks>Filtrées suivant les droits utilisateurs sur les périodes</remarks>
        [OperationContract]
        [EditorBrowsable(EditorBrowsableState.Never)]
        BusinessResult<List<Periode>> ChargerListePeriode(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Lire la saisie par défaut (col PDEF_ACTION)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idUtilisateur"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<MasqueSaisieEcriture?> DonneSaisieParDefaut(Guid dossierId, Guid idUtilisateur);

        /// <summary>
        /// Controler si une écriture est lettrée ou non
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ControlerEcritureLettree(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Donner la liste des id mvtLettrage pour une écriture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> DonnerListeMvtLettreEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Donner la liste des id mvtPointage pour une écriture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<Guid>> DonnerListeMvtPointeEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Controler si une écriture est liste mouvement pointé ou ventilé stock
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// charge le libellé de la dernière écriture du journal trié par numéro de pièces
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// charge le libellé de la dernière écriture du journal
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> ChargerLibelleDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Modifier le dernier n°pièce d'un exo
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="dernierNumeroPiece"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult ModifierDernierNoPieceExercice(Guid dossierId, Guid exerciceId, string dernierNumeroPiece);

        /// <summary>
        /// sauvegarder les données extraComptables dans la table mouvement
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeMvtExtraComptable"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SauverDonneesExtraComptable(Guid dossierId, IList<Mouvement> listeMvtExtraComptable);

        /// <summary>
        /// Créer des éléments liés à partir d'une liste de codes
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listecodesComptes"></param>
        /// <param name="listeCodesJournaux"></param>
        /// <param name="listeCodesTVA"></param>
        /// <param name="listeCodesActivites"></param>
        /// <param name="listeCodesQuantites"></param>
        /// <param name="tailleNoCompteDossier">taille du numero compte dossier Courant</param>
        /// <returns>les id des éléments liés ajoutés</returns>
        /// <remarks>Eléments liés: Comptes, Journaux, TVA, Stats, Quantités</remarks>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerElementsLiesParCode(Guid dossierId, Guid exerciceId,
                    List<string> listecodesComptes, List<string> listeCodesJournaux, List<string> listeCodesTVA,
                    List<CodeActivite> listeCodesActivites, List<string> listeCodesQuantites, int tailleNoCompteDossier);

        /// <summary>
        /// vérifie s'il y a des mouvements dans l'intervalle de date passé en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="filtreEchangesPrest"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ExisteEcriturePourDossierIntervalleDate(Guid dossierId, FiltreEchangesPrest filtreEchangesPrest);

        /// <summary>
        /// Charger les informations de statistiques journal
        /// </summary>
        [OperationContract]
        BusinessResult<List<StatJournal>> DonnerStatJournal(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// charger le dico du visa d'un liste de compteId pour une période donnée
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="periodeId"></param>
        /// <param name="listeCompteId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDicoListeVisaPrListeCpt
            (Guid dossierId, Guid periodeId, List<Guid> listeCompteId);

        /// <summary>
        /// Méthode permettant de verrouiller les mouvements
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="compteDebut"></param>
        /// <param name="compteFin"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult VerrouillerMouvements(Guid dossierId, DateTime dateDebut, DateTime dateFin, string compteDebut, string compteFin);

        /// <summary>
        /// Méthode permettant de déverrouiller les mouvements
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="compteDebut"></param>
        /// <param name="compteFin"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult DeverrouillerMouvements(Guid dossierId, DateTime dateDebut, DateTime dateFin, string compteDebut, string compteFin);

        /// <summary>
        /// Charger la liste des écritures non validables
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="listeJournauxId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<EcritureNonValidable>> ChargerListeEcrituresNonValidable(
            Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId);

        /// <summary>
        /// Charger l'échantillon des écritures non validables
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="listeJournauxId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<EcritureNonValidable> ExisteEcritureNonValidable(
            Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId);

        /// <summary>
        /// Valider les écritures
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="listeJournauxId"></param>
        /// <param name="appelDepuisCloture"></param>
        /// <param name="doitControlerEtatExoNMoinsUn"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult ValiderEcritures(Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId,
            bool appelDepuisCloture, bool doitControlerEtatExoNMoinsUn);

        /// <summary>
        /// Valider les écritures avant la déclaration En EconomiePlus
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDeclaration"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult ValiderEcrituresDeclaration(Guid dossierId, DateTime dateDeclaration);

        /// <summary>
        /// Réinitialiser les écritures
        /// </summary>
        /// <param name="dossierId">l'identifiant du dossier</param>
        /// <param name="listeJournalId">la liste des journaux à réinitialiser</param>
        /// <param name="dateDebutEcriture">la date de début pour les journaux dans la période à réinitialiser</param>
        /// <param name="dateFinEcriture">la date de fin pour les journaux dans la période à réinitialiser</param>
        /// <param name="dateDebutSaisie">la date de saisie de début pour les journaux dans la période à réinitialiser</param>
        /// <param name="dateFinSaisie">la date de saisie de fin pour les journaux dans la période à réinitialiser</param>
        [OperationContract]
        BusinessResult ReinitialiserEcritures(Guid dossierId, List<Guid> listeJournalId, DateTime dateDebutEcriture, DateTime dateFinEcriture, DateTime? dateDebutSaisie, DateTime? dateFinSaisie);

        /// <summary>
        /// Donner le nombre d'écritures et de mouvements d'un exercice
        /// </summary>
        /// <param name="dossierId">L'id du dossier pour lequel les nombres d'écritures sont demandés</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <returns>
        /// Un tableau d'entier de deux elément : 
        /// 1er elt : nombre d'écritures ; 2e elt : nombre de mouvements</returns>
        [OperationContract]
        BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Donner le nombre d'écritures et de mouvements pour une série de périodes
        /// </summary>
        /// <param name="dossierId">L'id du dossier pour lequel les nombres d'écritures sont demandés</param>
        /// <returns>
        /// Un dictionnaire d'entier de deux elément : le premier elt est l'id de la période, le deuxième un tableau avec
        /// [0] : nombre d'écritures  
        /// [1] : nombre de mouvements</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, int[]>> DonnerNombreEcritureEtMouvementPourListePeriode(Guid dossierId, List<Guid> listePeriodeId);

        /// <summary>
        /// Charger une liste de mouvements analytiques
        /// </summary>
        /// <param name="firstKey">le premier mvtAffAna</param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteDebut"></param>
        /// <param name="compteFin"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="nbLignesARamener">nb de mouvements à ramener</param>
        /// <param name="tailleCompte">taille du numero de compte dossier</param>
        /// <returns>une <see cref="AffAnaMvtPourInterop"/></returns>
        [OperationContract]
        PaginatedBusinessResult<AffAnaMvtPourInterop, List<AffAnaMvtPourInterop>> ChargerListeMvtAffAnaParPage(
                          AffAnaMvtPourInterop firstKey,
                          Guid dossierId,
                          Guid exerciceId,
                          string compteDebut,
                          string compteFin,
                          DateTime dateDebut,
                          DateTime dateFin,
                          int nbLignesARamener,
                          int tailleCompte);

        /// <summary>
        /// supprimer les échéances d'un compte tiers
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="compteId"></param>
        /// <param name="exoId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerEcheancesMvt(Guid dossierId, Guid compteId, Guid exoId);

        /// <summary>
        /// Méthode permettant de modifier les infos extracomptables sur une écriture/ mouvements donnés
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="listeMouvementModifies"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DateTime> ModifierEcritureInfosExtraComptable(Ecriture ecriture, List<Mouvement> listeMouvementModifies, short tailleNumeroCompte);

        /// <summary>
        /// Charger la liste des mouvements de l'exercice pour le compte.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ExerciceId"></param>
        /// <param name="CompteId"></param>
        /// <param name="nbLibelleMax">le nb max de libelles mvt remontes</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeLibelleMvtPourCptId(Guid dossierId, Guid ExerciceId, Guid CompteId, int nbLibelleMax);

        /// <summary>
        /// Indiquer s'il existe des écritures dans l'intervalle de dates, filtrées sur la validation et la provenance.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="filtreEcritureValidee"></param>
        /// <param name="filtreListeProvenanceEcriture"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ExisteEcritureDansIntervalle(Guid dossierId, DateTime dateDebut, DateTime dateFin, bool? filtreEcritureValidee, List<ProvenanceEcriture> filtreListeProvenanceEcriture);

        /// <summary>
        /// Incrémente le numéro du fichier à transférer
        /// </summary>
        /// <param name="definition"></param>
        [OperationContract]
        BusinessResult IncrementerNumeroTransfert(DefinitionFormatCOFTWEchangePrest definition);

        /// <summary>
        /// Lever la panne d'une écriture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> LeverPanneEcriture(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Lever les pannes des écritures du dossier
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> LeverPannesEcriture(Guid dossierId);

        /// <summary>
        /// Donner le nombre d'écritures en panne à lever
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<int> EstEcriturePanneALever(Guid dossierId);

        /// <summary>
        /// Donner le nombre d'écritures en panne existantes
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<int> EstEcriturePanneExiste(Guid dossierId, Guid? exerciceId);

        /// <summary>
        /// Donner l'id de l'écriture A nouveau pour l'harmonisation des comptes tiers
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceANId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid> DonnerIdEcritureANouveauPourHarmoCompteTiers(Guid dossierId, Guid exerciceANId);

        /// <summary>
        /// Contrôler si le compte est autorisé en saisie
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="compte"></param>
        /// <param name="collaId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool[]> ControlerCompteAutoriseEnSaisie(Guid dossierId, Guid exerciceId, Guid journalId, string compte, Guid collaId);
    }
    #endregion

}
