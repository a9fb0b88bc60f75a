using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Main bank statement contract: loading, editing, merging, splitting, validating and purging
    /// operations, linking them to entries, and integrating the pending buffer. It also serves the
    /// statement preferences through the two inherited preference services.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReleveBancaireService : IServiceBase, IPreferenceValeurService<CO_PrefReleveBancaire>, IPreferenceComptaService<TypeSaisiePrefReleveBancaire>
    {
        /// <summary>
        /// Charger la liste des libelles des relevés bancaires des opérations
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="operationId">Identifiant de l'opération </param>
        /// <returns>liste des relevés bancaires des opérations</returns>
        [OperationContract]
        BusinessResult<List<LibelleReleveBancaire>> ChargerListeLibelleOperation(Guid dossierId, Guid operationId);

        /// <summary>
        /// Charger la liste des opérations des relevés bancaires paramétrés par le filtre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre">paramétres de filtre </param>
        /// <returns>liste des relevés bancaires des opérations triés par ordre des opérations</returns>
        [OperationContract]
        BusinessResult<List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(Guid dossierId, OperationReleveBancaireFiltre filtre);

        /// <summary>
        /// Charger la liste des opérations des relevés bancaires triées par ordre des opérations
        /// avec le calcul des soldes en plus 
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteSoldeId">si non null indique le sens de calcul du solde</param>
        /// <param name="filtre">filtre des listes d'opérations</param>
        /// <returns>
        ///     retour composite : option, liste de relevés bancaires des opérations triés par ordre des opérations avec calcul des soldes
        ///     solde d'ouverture à la date de première opération
        ///     solde de fin à la date de dernière opération
        ///     </returns>
        [OperationContract]
        BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(Guid dossierId, Guid? compteSoldeId, OperationReleveBancaireFiltre filtre);

        /// <summary>
        /// Loads the statements for a supplier exchange. The content level decides how much of each
        /// operation's detail is included.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);

        /// <summary>
        /// Same load as the previous method, but returned as a dictionary. Its keys can be expected
        /// to be the requested statement ids, so callers can look up a statement without searching
        /// the list.
        /// </summary>
        [OperationContract]
        BusinessResult<Dictionary<Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(Guid dossierId, List<Guid> listeReleveBancaireId, NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);

        /// <summary>
        /// Charger la liste des liens entre opérations de relevé bancaire et écritures de balance pour une liste d'opérations données
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeOperationId">Liste des identifiants des opérations</param>
        /// <returns>Liste des liens</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Guid>>> ChargerListeLiensOperationEcriture(Guid dossierId, List<Guid> listeOperationId);

        /// <summary>
        /// Donner le dictionnaire des info des liens entre opérations de relevé bancaire et écritures de balance pour exercices données
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exercice1Id">Id exercice N</param>
        /// <param name="exercice2Id">Id exercice N+1 éventuel</param>
        /// <returns>Liste des idOperation des operations liées</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(Guid dossierId, Guid exercice1Id, Guid? exercice2Id);

        /// <summary>
        /// Charger la liste des mouvements d'écriture associés à l'opération 
        /// </summary>
        /// <param name="dossierId">référence vers le dossier </param>
        /// <param name="operationId">référence vers l'operation </param>
        /// <returns>liste des mouvements d'écritures associés</returns>
        [OperationContract]
        BusinessResult<IEnumerable<Mouvement>> ChargerListeMouvementEcritureAssocieOperation(Guid dossierId, Guid operationId);

        /// <summary>
        /// Charger pour chaque compte la date de la dernière écriture entrée sur une période
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeCompteId">liste des Id des comptes comptables</param>
        /// <param name="dateDebut">date de début de période</param>
        /// <param name="dateFin">date de fin de période</param>
        /// <returns>dictionnaire CompteId - Date</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(Guid dossierId, List<Guid> listeCompteId, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Donner le taux de reconnaissance de l'exercice de relevés bancaires 
        /// Intérêt : faire un calcul centralisé par opposition à un calcul côté applicatif
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="filtre">Filtre sur les relevés</param>
        /// <param name="idRelevesReconnus">Identifiants des relevés reconnus côté applicatif</param>
        [OperationContract]
        BusinessResult<decimal> DonnerTauxReconnaissanceExercice(Guid dossierId, OperationReleveBancaireFiltre filtre, List<Guid> idRelevesReconnus);


        /// <summary>
        /// Vérifier s'il existe des opérations mises à disposition du cabinet via la cession de droit collaboratif
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="filtre">filtre</param>
        /// <returns>true s'il existe des opérations, false sinon</returns>
        [OperationContract]
        BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(Guid dossierId, OperationReleveBancaireFiltre filtre);

        /// <summary>
        /// Ajouter un relevé bancaire
        /// </summary>
        /// <param name="releveBancaire">relevé bancaire</param>
        /// <returns>Retour standard</returns>
        /// <remarks>Modèle standard pour les entités simples à renseigner</remarks>
        [OperationContract]
        BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire);

        /// <summary>
        /// Ajouter une liste de relevés bancaires
        /// </summary>
        /// <param name="listeReleveBancaire">liste de relevés bancaires</param>
        /// <returns>Retour standard</returns>
        /// <remarks>Modèle standard pour les entités simples à renseigner</remarks>
        [OperationContract]
        BusinessResult AjouterListeReleveBancaire(List<ReleveBancaire> listeReleveBancaire );

        /// <summary>
        /// Supprimer le lien entre l'opération  "operationId" et l'écriture "ecritureId"
        /// Cascade sur le fichier génération de l'écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="operationId">Identifiant de l'opération à lier</param>
        /// <param name="ecritureId">Identifiant de l'écriture à lier</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult SupprimerLienOperationEcritureCascade(Guid dossierId, Guid operationId, Guid ecritureId);

        /// <summary>
        /// Supprimmer une liste d'opérations
        /// </summary>
        /// <param name="dossierId">le dossier comptable</param>
        /// <param name="listeIdOperations">liste des id des opérations à supprimer</param>
        /// <param name="estHistoriqueARenseigner">indique si l'historisation de la suppression est à renseigner
        /// à ne pas renseigner si c'est un appel depuis le collaboratif dans ce cas c'est moteur de synchro et pas  l'utilisateur</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult SupprimerListeOperationsNonStatic(Guid dossierId,List<Guid> listeIdOperations, bool estHistoriqueARenseigner);

        /// <summary>
        /// Epurer les opérations du filtre selon un prédicat
        /// </summary>
        /// <param name="dossierId">le dossier comptable</param>
        /// <param name="filtre">le filtre</param>
        /// <param name="exercicesClos">si opérations d'exercice clos</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult EpurerOperations(Guid dossierId,OperationReleveBancaireFiltre filtre,bool exercicesClos);

        /// <summary>
        /// Testée l'existence d'une opération supprimee dans la liste des opérations supprimées
        /// </summary>
        /// <param name="dossierId">le dossierId</param>
        /// <param name="operationId">l'operationId</param>
        /// <returns>true s'il existe false sinon</returns>
        [OperationContract]
        BusinessResult<bool> ExisteOperationReleveBancaireSupprimee(Guid dossierId, Guid operationId);

        /// <summary>
        /// Fusionner les opérations dont les identifiants sont saisis
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">compte comptable associé aux opération à changer d'état</param>
        /// <param name="operationCibleId">opération cible</param>
        /// <param name="operationsSourcesIds">opération ou un ensemble d'opérations à fusionner</param>
        /// <remarks>
        /// le dossier est à null dans le cas d'un dossier collaboratif, le type sera obtenu par le descripteur du service
        /// </remarks>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult FusionnerOperations(Guid dossierId, Guid compteId, Guid operationCibleId, List<Guid> operationsSourcesIds);

        /// <summary>
        /// Fusionner les opération dont les id sont saisis
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">compte comptable associé aux opération à changer d'état</param>
        /// <param name="operationReleveBancaireCible">opération relevé bancaire cible
        /// un ensemble d'opérations à fusionner</param>
        /// <param name="listeOperationReleveBancaireSource">liste des opérations source à fusionner</param>
        /// <remarks>
        /// le dossier est à null dans le cas d'un dossier collaboratif, le type sera obtenu par le descripteur du service
        /// </remarks>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult FusionnerListeOperationReleveBancaire(Guid dossierId, Guid compteId, OperationReleveBancaire operationReleveBancaireCible, List<OperationReleveBancaire> listeOperationReleveBancaireSource);

        /// <summary>
        /// Persister les opérations ajoutées, modifiées ou supprimées.
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le Id du compte comptable associé</param>
        /// <param name="operationsAjoutees">liste des opérations à ajouter</param>
        /// <param name="operationsModifiees">liste des opérations à modifier</param>
        /// <param name="operationsSupprimees">liste opérations à supprimer</param>
        /// <remarks>
        /// le dossier est à null dans le cas d'un dossier collaboratif, le type sera obtenu par le descripteur du service
        /// </remarks>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaire(Guid dossierId, Guid? compteId, List<OperationReleveBancaire> operationsAjoutees, List<OperationReleveBancaire> operationsModifiees, List<Guid> operationsSupprimees);

        /// <summary>
        /// Persister les opérations ajoutées, modifiées ou supprimées suite à un éclatement.
        /// </summary>
        /// <param name="dossierId">le dossier</param>
        /// <param name="compteId">le Id du compte comptable associé</param>
        /// <param name="ordreOpAEclater">ordre de l'opération qui a été éclatée</param>
        /// <param name="incrementElementsSousEclatement">incrément à appliquer aux opérations sous éclatement pour laisser la place au résultat d'éclatement</param>
        /// <param name="listeOperationsAjoutees">liste des opérations à ajouter</param>
        /// <param name="listeOperationsModifiees">liste des opérations à modifier</param>
        /// <param name="listeOperationsSupprimees">liste des opérations à supprimer</param>
        /// <remarks>
        /// le dossier est à null dans le cas d'un dossier collaboratif, le type sera obtenu par le descripteur du service
        /// </remarks>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(Guid dossierId, Guid compteId,
                                                                          int ordreOpAEclater, int incrementElementsSousEclatement,
                                                                          List<OperationReleveBancaire> listeOperationsAjoutees, List<OperationReleveBancaire> listeOperationsModifiees, List<Guid> listeOperationsSupprimees);

        /// <summary>
        /// Contrôler si le relevé bancaire est complet en montant donc si le relevé est validable
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">compte bancaire de relevé</param>
        /// <returns>retour standard - si NOK alors relevé non validable</returns>
        [OperationContract]
        BusinessResult VerifierValidationReleveBancaire(Guid dossierId, Guid compteId);

        /// <summary>
        /// Associer les écritures générées aux opérations du relevé bancaire
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeEcriCreees">liste des écritures créées</param>
        /// <param name="listeOperationBancaireId">liste des opérations bancaires</param>
        /// <param name="dicoOpIdEcriId">dictionnaire permettant de faire le lien entre opération et écriture</param>
        [OperationContract]
        BusinessResult AjouterListeEcritureGenereeDepuisReleve(Guid dossierId, List<Ecriture> listeEcriCreees, List<Guid> listeOperationBancaireId, Dictionary<Guid, Guid> dicoOpIdEcriId);

        /// <summary>
        /// Générer sur balance les liens entre les opérations de relevé bancaires et les écritures passées
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dicoOperationEcriture">liste des correspondances Id Opération Id Ecriture</param>
        [OperationContract]
        BusinessResult AjouterOperationsReleveBancaireEcriture(Guid dossierId, Dictionary<Guid, Guid> dicoOperationEcriture);

        /// <summary>
        /// Vérifier que le compte bancaire a un relevé bancaire associé
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="CompteBancaireId">Id de l'objet Compte bancaire - CO_CompteBancaire</param>
        /// <returns>existe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteReleveBancairePourCompteBancaireId(Guid dossierId, Guid CompteBancaireId);

        /// <summary>
        /// Méthode qui sert a donner la liste des identifiants en double 
        /// et validés sur les opérations du relevé bancaire.
        /// </summary>
        /// <param name="listeReleveBancaire">La liste des relevés bancaire.</param>
        /// <returns>Liste des opérations en doublon validées</returns>
        [OperationContract]
        BusinessResult<Dictionary<string, Guid>> LireListeIdentifiantOperationsDoublonsValidees(IEnumerable<ReleveBancaire> listeReleveBancaire);

        /// <summary>
        /// Chargement de la liste des ids des categorie liées a des opérations de relevés
        /// </summary>
        /// <param name="dateDebut">date de début des opérations</param>
        /// <param name="dateFin">date de fin des opérations</param>
        /// <returns>Retour avec la liste des ids des opérations</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeCategorieIdOperation(Guid dossierId, DateTime dateDebut, DateTime dateFin);

        /// <summary>
        /// Chargement des infos pour la fenêtre graphique}
        /// </summary>
        /// <param name="dossierId">identifiant de dossier</param>
        /// <param name="exerciceId">identifiant d'exercice</param>
        /// <param name="listeCompteId">liste d'identifiants de comptes bancaires</param>
        /// <param name="dateDebut">date de début des opérations</param>
        /// <param name="dateFin">date de fin des opérations</param>
        /// <param name="tailleNoCompte">taille du numéro de compte</param>
        /// <param name="estSoldeNecessaire">booléen pour savoir si le solde est nécessaire</param>
        /// <returns>Retour avec les refs des opérations et le solde éventuel d'éclatement d'opération</returns>
        [OperationContract]
        BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId, DateTime dateDebut, DateTime dateFin,
                                                                                         int tailleNoCompte, bool estSoldeNecessaire);

        /// <summary>
        /// Intégrer les relevés bancaire dans le tampon à l'état EN_COURS_D_ECRITURE dans les dossiers company
        /// </summary>
        [OperationContract]
        BusinessResult IntegrerReleveBancaireEtatEnvoyer();

        /// <summary>
        /// Intégrer les relevés bancaire dans le tampon à l'état EN_COURS_D_ECRITURE pour le dossier Company passé en paramètre
        /// </summary>
        /// <returns>Liste identifiant d'opération</returns>
        [OperationContract]
        BusinessResult<List<Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(Guid? dossierId);

        /// <summary>
        /// Générer des écritures à partit des listes d'opérations bancaires passées en paramètres
        /// </summary>
        /// <param name="dossierId">le dossier company</param>
        /// <param name="compteId">le Id du compte comptable</param>
        /// <param name="operations">liste d'opérations à générer</param>
        /// <param name="codeColla">code collaborateur</param>
        /// <returns>un dictionnaire &lt;operationId,BusinessResult &lt; ecritureId>></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, BusinessResult<Guid>>> GenererEcritures(Guid dossierId, Guid compteId, List<Guid> operations, string codeColla);


        /// <summary>
        /// Chargement de la liste des comptes des relevés bancaires non validés
        /// </summary>
        /// <param name="dossierId">le dossier company</param>
        /// <param name="compteBancaireId">le Id du compte bancaire</param>
        /// <returns>liste des comptes comptables</returns>
        [OperationContract]
        BusinessResult<List<String>> ChargerListeCompteReleveNonValide(Guid dossierId, Guid compteBancaireId);

        /// <summary>
        /// Mise à jour des comptes comptables des relevés bancaires non validés
        /// </summary>
        /// <param name="dossierId">le dossier company</param>
        /// <param name="compteBancaireId">le Id du compte bancaire</param>
        /// <param name="compteId">le Id du compte comptable</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult MettreAJourCompteReleveNonValide(Guid dossierId, Guid compteBancaireId, Guid compteId);

        /// <summary>
        /// Transférer des relevés bancaires depuis le dossier master dans le dossier company
        /// </summary>
        /// <param name="filtre">les paramètres de transfert d'opérations</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult<bool> TransfererReleveBancaireDansTampon(ParamTransfertOperation filtre);


        /// <summary>
        /// Mettre à jour le numéro de pièce des opérations de relevé bancaire
        /// </summary>
        /// <param name="dossierId">le dossier company</param>
        /// <param name="dicoOperationIdNoPiece">le dictionnaire id operation/no pièce</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult MettreAJourNumeroPieceOperation(Guid dossierId, Dictionary<Guid, string> dicoOperationIdNoPiece);

        /// <summary>
        /// Intégrer les relevés bancaire reçus en provenance du cabinet
        /// </summary>
        /// <param name="listeReleve">les infos de relevés collaboratif transferés au company depuis le cabinet</param>
        /// <returns>retour avec la liste des opérations intégrées</returns>
        [OperationContract]
        BusinessResult<List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(List<ReleveBancaire> listeReleve);

        /// <summary>
        /// Enregistrer les date de mise à dispo comptable des opérations d'un relevé bancaire pour le collaboratif à l'origine de la demande
        /// de mise à dispo comptable de l'opération au cabinet
        /// </summary>
        /// <param name="dossierId">Id du dossier comptable</param>
        /// <param name="listeOperationId">liste Id des opérations du relevé</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(Guid dossierId, List<Guid> listeOperationId);

        /// <summary>
        /// Récupérer la liste des opérations bancaires de relevé pour chaque relevé
        /// </summary>
        /// <param name="dossierId">le Id du dossier</param>
        /// <param name="listeReleveId">la liste des Id de relevés</param>
        /// <returns>Dictionary</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<Guid>>> ChargerListeOperationIdParReleve(Guid dossierId, List<Guid> listeReleveId);

        /// <summary>
        /// Donner la liste des parametrages pour integration des releves bancaires
        /// </summary>
        /// <param name="domaineId">le domaine du dossier</param>
        /// <returns>Liste des parametrages</returns>
        [OperationContract]
        BusinessResult<List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, Guid dossierId);

        /// <summary>
        /// Supprimer le parametrage d'compte pour l'integration de relevés bancaires
        /// </summary>
        /// <param name="id">La liste d'id de parametrage</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimeParametrageCptReleveBancaire(List<Guid> id);

        /// <summary>
        /// Récupérer les infos du dernier Relevé bancaire
        /// </summary>
        /// <param name="dossierId">le dossier de l'utilisateur</param>
        /// <param name="compteComptableId">le compte comptable associé au relevé bancaire</param>
        /// <returns>les infos de validation du dernier relevé</returns>
        [OperationContract]
        BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(Guid dossierId, Guid compteComptableId);

        /// <summary>
        /// Modifie l'état de toutes les opérations depuis la date saisie par l'utilisateur
        /// </summary>
        /// <param name="dossierId">le dossier comptable</param>
        /// <param name="compteComptableId">le compte comptable</param>
        /// <param name="dateDebut">la date de début de la période</param>
        /// <param name="etatInitial">l'état initial</param>
        /// <param name="etatFinal">l'état final</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierEtatOperations(Guid dossierId, Guid compteComptableId, DateTime dateDebut,
                                              EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal);
    }
}
