namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Imports
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

    #endregion

    /// <summary>
    /// Service de gestion de la saisie des écritures comptables
    /// </summary>
    [ServiceContract(Name = "IEcritureService")]
    [StandardFaultsAttribute]
    public interface IEcritureServiceDynamic_ForWCF
    {
        #region Méthodes métier

        /// <summary>
        /// Ajoute une ecriture en base de données
        /// </summary>
        /// <param name="ecriture">entité écriture à ajouter</param>
        /// <param name="niveauContenuEcriture">niveau de contenu de l'ecriture a renvoyer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu des mouvements a renvoyer</param>
        /// <param name="appelant">code du module appelant</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>
        [OperationContract]
        BusinessResult<DateTime> AjouterEcriture(Ecriture ecriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant);

        /// <summary>
        /// Ajoute une ecriture en base de données à un n° d'ordre donné
        /// </summary>
        /// <param name="ecriture">entité écriture à ajouter</param>
        /// <param name="appelant">code du module appelant</param>
        /// <param name="numeroOrdre">numéro d'ordre dans le cas d'une écriture d'A Nouveau</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>
        [OperationContract(Name = "AjouterEcritureNonEtendu")]
        BusinessResult<DateTime> AjouterEcriture(Ecriture ecriture, ModuleAppelant appelant, NumeroOrdreEcriture numeroOrdre);


        /// <summary>
        /// Ajoute une écriture en base de données avec les informations nécessaires à son lettrage
        /// </summary>
        /// <param name="ecriture">entité écriture à ajouter</param>
        /// <param name="infosAnnexe">Objet contenant les informations pour le lettrage (liste des mouvements à lettrer et lettre à positionner) et pour l'affectation échéances (compte auxiliaire, date d'échéance, type de recouvrement et délai client)</param>
        /// <param name="niveauContenuEcriture">niveau de contenu de l'ecriture a renvoyer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu des mouvements a renvoyer</param>
        /// <param name="appelant">code du module appelant</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>   
        [OperationContract]
        [ServiceKnownType(typeof(Rapprochements.Lettrages.MvtLettrage))]
        BusinessResult<DateTime> AjouterEcritureAvecInfosAnnexes(Ecriture ecriture, SaisieEcrituresInfosAnnexes infosAnnexe, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant);


        /// <summary>
        /// Ajoute une liste d'ecriture en base de données
        /// </summary>
        /// <param name="listeEcriture">liste des entités écriture à ajouter</param>
        /// <param name="niveauContenuEcriture">niveau de contenu de l'ecriture a renvoyer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu des mouvements a renvoyer</param>
        /// <param name="appelant">code du module appelant</param>
        /// <param name="estSynchro">La numérotation des n° d'écritures se fait à part</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>
        [OperationContract]
        BusinessResult<DateTime> AjouterListeEcriture(List<Ecriture> listeEcriture, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ModuleAppelant appelant, bool estSynchro);
        
        /// <summary>
        /// Ajoute une liste d'ecriture en base de données
        /// Dans le cas d'une duplication de declaration de tva en masse
        /// </summary>
        /// <param name="listeEcriture">liste des entités écriture à ajouter</param>
        /// <param name="appelant">code du module appelant</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>
        [OperationContract]
        BusinessResult<int> AjouterListeEcriturePourDuplication(List<Ecriture> listeEcriture, ModuleAppelant appelant);

        /// <summary>
        /// Modifie une ecriture en base de données
        /// </summary>
        /// <param name="ecriture">entité écriture à modifier</param>
        /// <param name="listeMouvementAjoutes">liste des mouvements à ajouter</param>
        /// <param name="listeMouvementModifies">liste des mouvements à modifier</param>
        /// <param name="listeMouvementIdSupprimes">liste des Guids des mouvements à supprimer</param>
        /// <param name="niveauContenuEcriture">niveau de contenu de l'ecriture a renvoyer</param>
        /// <param name="niveauContenuMouvement">niveau de contenu des mouvements a renvoyer</param>
        /// <param name="appelant">code appelant modifiant l'écriture</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> informations sur les modifications en base de données</returns>
        [OperationContract]
        BusinessResult<RetourModifierEcriture> ModifierEcriture(Ecriture ecriture, List<Mouvement> listeMouvementAjoutes,
                                                                        List<Mouvement> listeMouvementModifies,
                                                                        List<Guid> listeMouvementIdSupprimes,
                                                                        NiveauContenuEcriture niveauContenuEcriture,
                                                                        NiveauContenuMouvement niveauContenuMouvement,
                                                                        ModuleAppelant appelant);

        /// <summary>
        /// Supprime une écriture en base de données
        /// </summary>
        /// <param name="dossierId">Id du dossier de l'écriture à supprimer</param>
        /// <param name="ecritureId">Id de l'écriture à supprimer</param>
        /// <param name="appelant">code du module appelant</param>
        [OperationContract]
        BusinessResult SupprimerEcriture(Guid dossierId, Guid ecritureId, ModuleAppelant appelant);

        /// <summary>
        /// Supprimer une liste d'écriture en base de données.
        /// Si l'écriture est déclarée comme « supprimable » c’est à dire validée par le cabinet pour la suppression et si elle
        /// ne répond à aucune des conditions rédhibitoires suivantes : 
        ///   - l'écriture ou tout le journal portant l'écriture est « verrouillé » 
        ///   - l'exercice portant l’écriture est clôturé
        ///   - l’écriture contient un mouvement pointé ou lettré.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeEcritureId">Liste des ecriture à supprimer</param>
        /// <param name="appelant">code du module appelant</param>
        /// <returns>Retourne en retour le nombre d'écritures supprimées</returns>
        [OperationContract]
        BusinessResult<int> SupprimerListeEcritureSupprimable(Guid dossierId, List<Guid> listeEcritureId, ModuleAppelant appelant);


        /// <summary>
        /// Ajoute une écriture supprimée dans le package d'échange
        /// </summary>
        /// <param name="ecriSupprimee">Ecritures supprimée à ajouter</param>
        [OperationContract]
        BusinessResult AjouterEcriSupprimee(EcritureSupprimee ecriSupprimee);

        /// <summary>
        /// Méthode permettant de charger une liste d'écritures paginée
        /// </summary>
        /// <param name="filtreEcriture">Le filtre utilisé pour la requête</param>
        /// <param name="niveauContenuEcriture">Le niveau de contenance de l'écriture</param>
        /// <param name="niveauContenuMouvement">Le niveau de contenance du mouvement</param>
        /// <param name="ecritureContexteReprise">Le contexte de reprise permettant de charger plusieurs pages de résultats</param>
        /// <returns>Retourne en retour les écritures chargées</returns>
        [OperationContract]
        PaginatedBusinessResult<EcritureContexteReprise, List<Ecriture>> ChargerListeEcriture(FiltreEcriture filtreEcriture,
                                                                                              NiveauContenuEcriture niveauContenuEcriture,
                                                                                              NiveauContenuMouvement niveauContenuMouvement,
                                                                                              EcritureContexteReprise ecritureContexteReprise);

        /// <summary>
        /// Méthode permettant de charger une liste d'écritures paginée
        /// </summary>
        /// <param name="filtreEcriture">Le filtre utilisé pour la requête</param>
        /// <param name="niveauContenuEcriture">Le niveau de contenance de l'écriture</param>
        /// <param name="niveauContenuMouvement">Le niveau de contenance du mouvement</param>
        /// <param name="ecritureContexteReprise">Le contexte de reprise permettant de charger plusieurs pages de résultats</param>
        /// <param name="appelant">Module appelant du service (sert seulement à répertorier le code appelant -> suivi constructeur seulement)</param>
        /// <returns>Retourne en retour les écritures chargées</returns>
        [OperationContract]
        PaginatedBusinessResult<EcritureContexteReprise, List<Ecriture>> ChargerListeEcritureV2(FiltreEcriture filtreEcriture,
                                                                                              NiveauContenuEcriture niveauContenuEcriture,
                                                                                              NiveauContenuMouvement niveauContenuMouvement,
                                                                                              EcritureContexteReprise ecritureContexteReprise,
                                                                                              ModuleAppelant appelant);
        
        
        /// <summary>
        /// Méthode permettant de charger une liste d'écritures
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeEcritureId">La liste des id des écritures à charger</param>
        /// <param name="niveauContenuEcriture">Le niveau de contenance de l'écriture</param>
        /// <param name="niveauContenuMouvement">Le niveau de contenance du mouvement</param>
        /// <returns>Retourne la liste des entités chargées en retour</returns>
        [OperationContract]
        BusinessResult<List<Ecriture>> ChargerListeEcritures(Guid dossierId, List<Guid> listeEcritureId, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement);

        /// <summary>
        /// Méthode permettant de charger une liste d'identifiants d'écritures en fonction d'un filtre
        /// </summary>
        /// <param name="filtre">Filtre de type FiltreSuppressionPrealableEcriture permettant de charger les identifiants</param>
        /// <returns>Liste des identifiant des écritures souhaitées</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeEcritureId(FiltreSuppressionPrealableEcriture filtre);

        /// <summary>
        /// Donner le numéro de pièce du dernier enregistrement de l'écritrue dans le journal
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Retourne en retour le numéro de pièce de la dernière écriture</returns>
        [OperationContract]
        BusinessResult<string> DonnerDernierNoPieceJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Donner le numéro de pièce du dernier enregistrement de l'écritrue dans l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Retourne en retour le numéro de pièce de la dernière écriture</returns>
        [OperationContract]
        BusinessResult<string> DonnerDernierNoPieceExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Donner le dernier journal en fonction du masque de saisie de l'utilisateur
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="utilisateurId">Id de l'utilisateur</param>
        /// <param name="masque">Masque de saisie</param>
        /// <returns>Retourne le Guid du journal retrouvé ou si aucun journal n'est retrouvé Null</returns>
        [OperationContract]
        BusinessResult<Guid?> DonnerDernierJournalPourMasque(Guid dossierId, Guid exerciceId, Guid utilisateurId, MasqueSaisieEcriture masque);

        /// <summary>
        /// Contrôle de l'unicité du n° de pièce dans l'exercice ou le journal si le filtre id n'est pas null
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <param name="noPiece">Numéro de pièce à tester</param>
        /// <returns>Retourne vrai ou faux pour le status de l'unicité</returns>
        [OperationContract]
        BusinessResult<bool> ControlerUniciteNoPiece(Guid dossierId, Guid exerciceId, Guid? journalId, Guid ecritureId, String noPiece);

        /// <summary>
        /// Donne la date de pièce de la dernière écriture saisie dans le journal/l'exercice
        /// </summary>
        /// <param name="dossierId">id dossier</param>
        /// <param name="exerciceId">id exercice</param>
        /// <param name="journalId">id journal de l'écriture</param>
        /// <returns>Retourne en retour la date si la dernière écriture a été retrouvé</returns>
        [OperationContract]
        BusinessResult<DateTime?> DonnerDatePieceDerniereEcriture(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Retourne l'Id de le compte de contrepartie de la dernière écriture saisie dans le journal
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Retourne en retour le Guid du compte</returns>
        [OperationContract]
        BusinessResult<Guid?> ChargerCptContrepartieIdDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Récupère la liste des périodes comptables associées à un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        [OperationContract]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        BusinessResult<List<Compta.ComptaGenerale.Periodes.Periode>> ChargerListePeriode(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Récupère le masque pour l'utilisateur et le dossier donnée
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="idUtilisateur">Id de l'utilisateur</param>
        [OperationContract]
        BusinessResult<Nullable<MasqueSaisieEcriture>> DonneSaisieParDefaut(Guid dossierId, Guid idUtilisateur);

        /// <summary>
        /// Contrôle de l'état lettré d'une écriture
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns>Retourne en retour le statut du contrôle</returns>
        [OperationContract]
        BusinessResult<Boolean> ControlerEcritureLettree(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Récupére l'ensemble des mouvements d'une écriture qui sont dans un code lettrage
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns>Retourne en retour la liste des mouvements lettrés</returns>
        [OperationContract]
        BusinessResult<List<Guid>> DonnerListeMvtLettreEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Récupére l'ensemble des mouvements d'une écriture qui sont dans un code pointage
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns>retourne en retour la liste des mouvements pointés</returns>
        [OperationContract]
        BusinessResult<List<Guid>> DonnerListeMvtPointeEcri(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Méthode permettant de contrôler si une écriture contient au moins un mouvement pointé ou ventilé en stock
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Id de l'écriture</param>
        /// <returns>Retourne en retour le statut du contrôle</returns>
        [OperationContract]
        BusinessResult<Boolean> EcritureContientMvtPointeOuVentileStock(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Retourne le libellé de l'écriture où le numéro de pièce de l'écriture est le dernier utilisé
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du jounrla</param>
        /// <returns>Retourne en retour le libellé de l'écriture</returns>
        [OperationContract]
        BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Retourne le libellé de l'écriture dernièrement enregistrée dans un journal
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <returns>Retourne en retour le libellé de l'écriture</returns>
        [OperationContract]
        BusinessResult<string> ChargerLibelleDerniereEcriJnl(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Mettre à jour le dernier n° de pièce automatique de l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="dernierNumeroPiece">Dernier numéro de pièce</param>
        [OperationContract]
        BusinessResult ModifierDernierNoPieceExercice(Guid dossierId, Guid exerciceId, string dernierNumeroPiece);

        /// <summary>
        /// Sauvegarder les données du suivi mouvement extra-comptable
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeMvtExtraComptable">Mouvements extra comptables à sauver</param>
        [OperationContract]
        BusinessResult SauverDonneesExtraComptable(Guid dossierId, IList<Mouvement> listeMvtExtraComptable);

        /// <summary>
        /// Créer les comptes, journaux et autres éléments qui dépendent des codes passés.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">exerciceId l'id de l'exercice</param>
        /// <param name="listecodesComptes">Liste de code comptes à créer</param>
        /// <param name="listeCodesJournaux">Liste des codes journaux à créer</param>
        /// <param name="listeCodesTVA">Liste des codes TVA à créer</param>
        /// <param name="listeCodesActivites">Liste des codes activités à créer</param>
        /// <param name="listeCodesQuantites">Liste des codes quantités à créer</param>
        /// <param name="tailleNoCompteDossier">Taille du numéro de compte dossier</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> CreerElementsLiesParCode(Guid dossierId, Guid exerciceId, List<String> listecodesComptes, List<String> listeCodesJournaux, List<String> listeCodesTVA, List<Analytiques.Parametrages.CodeActivite> listeCodesActivites, List<String> listeCodesQuantites, int tailleNoCompteDossier);

        /// <summary>
        /// Retourne True s'il existe au moins une écriture pour un dossier comprise dans un intervalle de date.
        /// Si les dates de début et/ou de fin ne sont pas spécifiées, elles sont mises respectivement à la date minimum et à la date maximum du type date.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="filtreEchangesPrest">Filtre des données à échanger</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult<bool> ExisteEcriturePourDossierIntervalleDate(Guid dossierId, Echanges.EchangesPrestataires.FiltreEchangesPrest filtreEchangesPrest);

        /// <summary>
        /// Méthode permettant de charger les statistiques des journaux du dossier
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Retourne en retour la liste des statistiques</returns>
        [OperationContract]
        BusinessResult<List<ParametresGeneraux.Journaux.StatJournal>> DonnerStatJournal(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Méthode permettant de retrouver le dictionnaire contenant en data une liste de visa par id de compte
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la période</param>
        /// <param name="listeCompteId">Liste des id de compte à charger les périodes</param>
        /// <returns>Retourne en retour le dictionnaire</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Revisions.CptPerioVisa>>> ChargerDicoListeVisaPrListeCpt(Guid dossierId, Guid periodeId, List<Guid> listeCompteId);
        
        /// <summary>
        /// Method permettant de verrouiller les mouvements
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="compteDebut">Compte de début</param>
        /// <param name="compteFin">Compte de fin</param>
        [OperationContract]
        BusinessResult VerrouillerMouvements(Guid dossierId, DateTime dateDebut, DateTime dateFin, string compteDebut, string compteFin);

        /// <summary>
        /// Method permettant de deverrouiller les mouvements
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="compteDebut">Compte de début</param>
        /// <param name="compteFin">Compte de fin</param>
        [OperationContract]
        BusinessResult DeverrouillerMouvements(Guid dossierId, DateTime dateDebut, DateTime dateFin, string compteDebut, string compteFin);

        /// <summary>
        /// Lists the entries that cannot be validated for one file and fiscal year, limited to the
        /// date range from dateDebut to dateFin and to the journals in listeJournauxId. The filter
        /// takes the same values as the first five parameters of ValiderEcritures, so a caller can
        /// show these entries before it asks for validation. The WSDL operation name is the method
        /// name itself. Renaming the method therefore changes the wire contract, and clients built
        /// against the old name will stop matching.
        /// </summary>
        [OperationContract]
        BusinessResult<List<EcritureNonValidable>> ChargerListeEcrituresNonValidable(Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId);

        /// <summary>
        /// Takes the same filter as ChargerListeEcrituresNonValidable but returns a single
        /// EcritureNonValidable instead of a list. Use it when the caller only needs to know
        /// whether a non-validatable entry exists. Keep the parameter order and types in step with
        /// the list operation and with ValiderEcritures so the three calls keep describing the same
        /// set of entries.
        /// </summary>
        [OperationContract]
        BusinessResult<EcritureNonValidable> ExisteEcritureNonValidable(Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId);

        /// <summary>
        /// Méthode permettant de valider les écritures passant le filtre suivant
        /// </summary>
        [OperationContract]
        BusinessResult ValiderEcritures(Guid dossierId, Guid exerciceId, DateTime dateDebut, DateTime dateFin, List<Guid> listeJournauxId, Boolean appelDepuisCloture, bool doitControlerEtatExoNMoinsUn);

        /// <summary>
        /// Méthode permettant de valider les écritures passant le filtre d'une déclaration de tva
        /// </summary>
        [OperationContract]
        BusinessResult ValiderEcrituresDeclaration(Guid dossierId, DateTime dateDeclaration);

        /// <summary>
        /// Réinitialiser les écritures, cette méthode passe les écritures en technique charge aux développeurs de l'utiliser 
        /// pour des cas bien complexe a résoudre. Cette méthode est donc a utiliser avec la plus grosse prudence et en faisant 
        /// les tests les plus exhaustif possible sur des dossiers réels compte tenu de la délicatesse de l'action.
        /// </summary>
        [OperationContract]
        BusinessResult ReinitialiserEcritures(Guid dossierId, List<Guid> listeJournalId, DateTime dateDebutEcriture, DateTime dateFinEcriture, DateTime? dateDebutSaisie, DateTime? dateFinSaisie);

        /// <summary>
        /// Méthode permettant de retrouver le nombre d'écritures et de mouvements pour l'exercice en paramètre
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Retourne en retour un tableau d'entier [NbEcritures, NbMouvements]</returns>
        [OperationContract]
        BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Méthode permettant de retrouver le nombre d'écritures et de mouvements pour chaque périodes en paramètre
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listePeriodeId">Liste des id des périodes</param>
        /// <returns>Retourne en retour un dictionnaire contenant la période et un tableau d'entier [NbEcritures, NbMouvements]</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, int[]>> DonnerNombreEcritureEtMouvementPourListePeriode(Guid dossierId, List<Guid> listePeriodeId);

         /// <summary>
         /// Méthode permettant de charger une liste de mouvements analytiques paginée optimisée pour l'interop
         /// </summary>
         [OperationContract]
         PaginatedBusinessResult<Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop, List<Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop>> ChargerListeMvtAffAnaParPage(Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop firstKey,
                                                                                                  Guid dossierId,
                                                                                                  Guid exerciceId,
                                                                                                  string compteDebut,
                                                                                                  string compteFin,
                                                                                                  DateTime dateDebut,
                                                                                                  DateTime dateFin,
                                                                                                  int nbLignesARamener,
                                                                                                  int tailleCompte);

        #region Methodes de suppression des échéances

        /// <summary>
        /// Supprimer des échéances d'un compte collectif
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteId">Id du compte où l'on supprime les échéances</param>
        /// <param name="exoId">Id de l'exercice pour lequel ont supprime les mouvements</param>
        [OperationContract]
        BusinessResult SupprimerEcheancesMvt(Guid dossierId, Guid compteId, Guid exoId);

        #endregion

        /// <summary>
        /// Modifier une écriture sans passer par une modification normale
        /// </summary>
        /// <param name="ecriture">Ecriture à modifier</param>
        /// <param name="listeMouvementModifies">Liste des mouvements à modifier</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        /// <returns>Retourne la sous forme de <see cref="BusinessResult{T}"/> date de l'écriture ajoutée</returns>
        [OperationContract]
        BusinessResult<DateTime> ModifierEcritureInfosExtraComptable(Ecriture ecriture, List<Mouvement> listeMouvementModifies, short tailleNumeroCompte);


        /// <summary>
        /// Charge les XX premiers libelles de mouvements paniés pour un compte donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ExerciceId">ID de l'exercice</param>
        /// <param name="CompteId">Id du compte</param>
        /// <param name="nbLibelleMax">Nombre de paniés maximum</param>
        /// <returns>Une liste de string</returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeLibelleMvtPourCptId(Guid dossierId, Guid ExerciceId, Guid CompteId, int nbLibelleMax);

        /// <summary>
        /// Retourne True s'il existe au moins une écriture comptable comprise dans un intervalle de date dans la base dossier.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDebut">Date de début de l'intervalle</param>
        /// <param name="dateFin">Date de fin de l'intervalle</param>
        /// <param name="filtreEcritureValidee">Filtre sur l'état de validation de l'écriture. null : pas de filtre, true : validée, false : non validée</param>
        /// <param name="filtreListeProvenanceEcriture">Filtre sur les provenance des écritures a compter</param>
        [OperationContract]
        BusinessResult<bool> ExisteEcritureDansIntervalle(Guid dossierId, DateTime dateDebut, DateTime dateFin, bool? filtreEcritureValidee, List<Enumerations.ProvenanceEcriture> filtreListeProvenanceEcriture);

        /// <summary>
        /// Incrémente le compteur dans la table des paramètres du numéro de transfert
        /// </summary>
        /// <param name="definition">La définition du format de type CO_FTW</param>
        [OperationContract]
        BusinessResult IncrementerNumeroTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatCOFTWEchangePrest definition);

        /// <summary>
        /// Méthode permettant de supprimer l'ensemble des écritures d'une liste d'écritures en fonction des paramètres
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateFinPeriodeSuppression">Fin de période sur laquelle on souhaite supprimer les écritures</param>
        /// <param name="exerciceId">Si on souhaite supprimer les écritures d'un exercice en particulier</param>
        /// <param name="estPeriodeSuppressionSituation">Si on souhaite supprimer sur la période de situation (aucune selection d'exercice)</param>
        /// <param name="listeProvenanceEcriture">Provenance des écritures à supprimer</param>
        /// <param name="moduleAppelant">Module appelant pour le suivi écriture</param>
        /// <param name="listeClasseEcriture">Classes des écritures à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerListeEcritureModule(Guid dossierId, DateTime dateFinPeriodeSuppression, Guid? exerciceId, Boolean estPeriodeSuppressionSituation, List<Enumerations.ProvenanceEcriture> listeProvenanceEcriture, Enumerations.ModuleAppelant moduleAppelant, List<Enumerations.ClasseEcriture> listeClasseEcriture);

        /// <summary>
        /// Méthode permettant de supprimer les écritures en fonction du filtre passé en paramètre
        /// </summary>
        /// <param name="traitementId">Id du traitement dans la base de travail</param>
        /// <param name="typeAppelant">Le type de lancement du traitement</param>
        /// <param name="utilisateur">L'utilisateur appelant</param>
        /// <param name="filtre">Le filtre utilisé pour supprimer les écritures</param>
        /// <param name="estVersionPrestataire">Si version prestataire, on ne génère pas toutes les synchro timbre</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo1Coche">Valeur de la case à cocher dossier de récupération des écritures à nouveau et des extournes d'écriture sur l'exercice 1</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo2Coche">Valeur de la case à cocher dossier de récupération des écritures à nouveau et des extournes d'écriture sur l'exercice 2</param>
        /// <param name="listeDeclarationTvaSelectionnees">La liste des déclarations tva à supprimer </param>
        /// <param name="estAlimentationTableEcriSup">Si alimentation table des écritures supprimées</param>
        [OperationContract]
        BusinessResult SupprimerListeEcritureAvecControle(Guid traitementId, Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange typeAppelant, string utilisateur, FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, List<Echanges.EchangesPrestataires.DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup);

        /// <summary>
        /// Lever les pannes sur une écriture
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ecritureId">Guid de l'écriture</param>
        [OperationContract]
        BusinessResult<bool> LeverPanneEcriture(Guid dossierId, Guid ecritureId);

        /// <summary>
        /// Lever les pannes sur les écritures du dossier
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        [OperationContract]
        BusinessResult<bool> LeverPannesEcriture(Guid dossierId);

        /// <summary>
        /// Si des panneaux restent sur les écritures afin de les lever
        /// </summary>
        [OperationContract]
        BusinessResult<int> EstEcriturePanneALever(Guid dossierId);

        /// <summary>
        /// Retourne les écritures en panneau afin de savoir ou pointer pour le "deverouillage"
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="exerciceId">id de l'exercice</param>
        [OperationContract]
        BusinessResult<int> EstEcriturePanneExiste(Guid dossierId, Guid? exerciceId);

        /// <summary>
        /// Méthode permettant de savoir si une écriture A Nouveau contient encore le propromatoire pour un tiers
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceANId">Id de l'exercice</param>
        /// <returns>Retourne l'id de l'écriture en BusinessResult</returns>
        [OperationContract]
        BusinessResult<Guid> DonnerIdEcritureANouveauPourHarmoCompteTiers(Guid dossierId, Guid exerciceANId);


        /// <summary>
        /// Méthode incluant un contrôle du test si le compte est autorisé ou non en saisie, la méthode retourne 3 valeurs de types booléen
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="compte">Numéro de compte</param>
        /// <param name="collaId">Id du dossier collaborateur</param>
        /// <returns>Retourne un tableau de booléen pour tester si le compte est autorisé en saisie</returns>
        [OperationContract]
        BusinessResult<bool[]> ControlerCompteAutoriseEnSaisie(Guid dossierId, Guid exerciceId, Guid journalId, string compte, Guid collaId);


        /// <summary>
        /// Retourne la préférence synthèse pour l'idConcept en argument
        /// </summary>
        /// <param name="contexte">Enumération du contexte des préférences</param>
        /// <param name="idConcept">id concept</param>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        BusinessResult<Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept);

        /// <summary>
        /// This overload adds idMasque to the (contexte, idConcept) overload above it. WCF does not
        /// allow two operations with the same name in one contract, so each overload has an
        /// explicit Name. The name here must stay distinct from
        /// "ChargerAggregatPreferenceValeurContexte" and must match the name the service exposes.
        /// Changing either one breaks the proxy at runtime, not at compile time. idMasque is
        /// nullable, so a caller may pass null through this operation instead of using the overload
        /// without the parameter. The ChargerSynthesePreferenceValeur and
        /// EnregistrerPreferenceValeur pairs follow the same "…Masque" naming pattern.
        /// </summary>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        BusinessResult<Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque);


        /// <summary>
        /// Retourne la préférence synthèse pour l'idConcept en argument
        /// </summary>
        /// <param name="idConcept">id concept</param>
        [OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Guid idConcept);

        /// <summary>
        /// Retourne la préférence synthèse pour le masque
        /// </summary>
        /// <param name="idConcept">id concept</param>
        /// <param name="idMasque">id masque</param>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque);

        /// <summary>
        /// Retourne la préférence synthèse pour l'idConcept en argument
        /// </summary>
        /// <param name="contexte">Enumération du contexte des préférences</param>
        /// <param name="idConcept">id concept</param>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept);

        /// <summary>
        /// Retourne la préférence synthèse pour le masque
        /// </summary>
        /// <param name="contexte">Enumération du contexte des préférences</param>
        /// <param name="idConcept">id concept</param>
        /// <param name="idMasque">id masque</param>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque);

        /// <summary>
        /// Modifie la préférence synthèse pour l'idConcept en argument à partir de l'entité passée en paramètres
        /// </summary>
        /// <param name="contexte">Enumération du contexte des préférences</param>
        /// <param name="idConcept">id concept</param>
        /// <param name="entite">Entité contenant la préférence</param>
        [OperationContract]
        BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Ecritures.Preferences.CO_PrefEcritureDossier entite);


        /// <summary>
        /// Modifie la préférence synthèse pour l'idConcept en argument à partir de l'entité passée en paramètres
        /// </summary>
        /// <param name="contexte">Enumération du contexte des préférences</param>
        /// <param name="idConcept">id concept</param>
        /// <param name="idMasque">id masque</param>
        /// <param name="entite">Entité contenant la préférence</param>
        [OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, int? idMasque, Ecritures.Preferences.CO_PrefEcritureDossier entite);

        /// <summary>
        /// Charge la liste des préférences d'un masque de saisie d'écriture pour une catégorie de préférence passée en argument
        /// </summary>
        /// <param name="idCategorie">Id de la catégorie concernée</param>
        [OperationContract]
        BusinessResult<List<Compta.ComptaGenerale.Preferences.PreferenceCompta<Ecritures.Enumerations.TypeSaisieEcrituresPrefDossier>>> ChargerListePreferenceCompta(Guid idCategorie);
         #endregion
    }
}
