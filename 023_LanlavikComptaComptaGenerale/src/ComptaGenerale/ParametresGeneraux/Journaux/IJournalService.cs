namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary> 
    /// Service pour récupérer les journaux
    /// </summary> 
    [ServiceContract, StandardFaults]
    public interface IJournalService : IServiceBase
    {
        /// <summary>
        /// Contrôle si dossier possède au moins 1 journaux de classe (enum ClasseEcriture)
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="classeEcriJnl">la classe de type ClasseEcriture</param>
        /// <returns>true si existe au moins 1 journal de classe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteClasseEcriJnl(Guid dossierId, ClasseEcriture classeEcriJnl);

        /// <summary>
        /// Charger la liste des journaux saisissables
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Liste des journaux saisissables</returns>
        [OperationContract]
        BusinessResult<List<Journal>> ChargerListeJournal(int? domaineId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger la liste des journaux d'un exercice à partir de leurs ID fonctionnels (passés en paramètres)
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="listeJournalId">Liste des Id fonctionnels des journaux</param>
        /// <returns>Liste des journaux saisissables</returns>
        [OperationContract]
        BusinessResult<List<Journal>> ChargerListeJournalParId(Guid dossierId, Guid exerciceId, List<Guid> listeJournalId);

        /// <summary>
        /// Chargement de la liste des entités journaux étalons pour le dossier courant
        /// </summary>
        /// <param name="dossierId">Guid dossier associé</param>
        /// <param name="niveauContenuJournal">Niveau de données attendu - code seul ou code + libellé</param>
        /// <returns>liste des journaux étalons</returns>
        [OperationContract]
        BusinessResult<List<JournalEtalon>> ChargerListeJournalEtalon(Guid dossierId, NiveauContenuJournal niveauContenuJournal);

        /// <summary>
        /// Charger un journal étalon par son code
        /// </summary>
        /// <param name="dossierEtalonId">identifiant du dossier étalon</param>
        /// <param name="domaineEtalonId">Id du domaine de compta</param>
        /// <param name="codeJournal">Code du journal</param>
        /// <returns>Le Journal étalon correspondant</returns>
        [OperationContract]
        BusinessResult<JournalEtalon> ChargerJournalEtalonParCode(Guid dossierEtalonId, int domaineEtalonId, string codeJournal);

        /// <summary>
        /// Chargement de l'entité journal étalon à partir de l'id du dossier associé
        /// </summary>
        /// <param name="dossierId">identifiant dossier client</param>
        /// <param name="codeJournal">le code du journal</param>
        /// <returns>le journal étalon associé</returns>
        [OperationContract]
        BusinessResult<JournalEtalon> ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(Guid dossierId, string codeJournal);

        /// <summary>
        /// Retourner un journal à partir de son code
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="codeJournal">Code du journal</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Un journal</returns>
        [OperationContract]
        BusinessResult<Journal> ChargerJournalParCode(Guid dossierId, string codeJournal, Guid exerciceId);

        /// <summary>
        /// Retourner un journal à partir de son Id fonctionnel
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="journalId">Id fonctionnel du journal</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Un journal</returns>
        [OperationContract]
        BusinessResult<Journal> ChargerJournalParId(Guid dossierId, Guid journalId, Guid exerciceId);

        /// <summary>
        /// Enregistre les journaux passsés en paramètre
        /// </summary>
        /// <param name="journauxAjoutes">Journaux ajoutés</param>
        /// <param name="journauxModifies">journaux modifies</param>
        /// <param name="journauxSupprimes">journaux supprimer</param>
        /// <param name="journauxSupprimesExoSuivant">journaux supprimer exo suivant</param>
        /// <param name="dossierIdASupprimer">Id du dossier a supprimer</param>
        /// <param name="exerciceIdASupprimer">Id de l'exercice à supprimer</param>
        /// <param name="exerciceSuivantId">Id de l'exercice suivant</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerJournal(List<Journal> journauxAjoutes, List<Journal> journauxModifies, List<Guid> journauxSupprimes, List<Guid> journauxSupprimesExoSuivant, Guid? dossierIdASupprimer, Guid? exerciceIdASupprimer, Guid? exerciceSuivantId);

        /// <summary>
        /// Method to create Journal for customer from a journalEtalon
        /// </summary>
        /// <param name="dossierCibleId">Customer Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="journalEtalonId">Digest type acccount Id</param>
        /// <param name="dossierEtalonId">Etalon GUID associated to filesystem</param>
        /// <param name="domaineEtalonId">Domaine Etalon Id from database</param>
        /// <param name="tailleNumeroCompteDossier">Tailles des numéros de comptes pour le dossier courant</param>
        /// <param name="estEntiteSuppresionEnCours">Indique si l'entité est en cours de suppression</param>
        /// <returns><see cref="BusinessResult"/>created new Journal</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerJournalDepuisEtalon(Guid dossierCibleId, Guid exerciceId, Guid journalEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours);

        /// <summary>
        /// Method to create Journal for customer from a journalEtalon with code Journal
        /// </summary>
        /// <param name="dossierCibleId">Customer Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="codeJournal">code du journal</param>
        /// <param name="dossierEtalonParDefautId">Etalon par défaut GUID associated to filesystem si null -> étalon dossier</param>
        /// <param name="domaineEtalonParDefautId">Domaine Etalon par défaut Id from database si null -> étalon dossier</param>
        /// <param name="tailleNumeroCompteDossier">Tailles des numéros de comptes pour le dossier courant</param>
        /// <param name="estEntiteSuppresionEnCours">Indique si l'entité est en cours de suppression</param>
        /// <returns><see cref="BusinessResult"/>created new Journal</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerJournalDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeJournal, Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours);

        /// <summary>
        /// Remonter le paramétrage des journaux
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult<ParametrageJournal> ChargerParametrageJournal(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Arrêter les journaux d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeJournalId">ID fonctionnels des journaux</param>
        /// <param name="dateCloture">Date de clôture</param>
        /// <returns><see cref="BusinessResult"/>Résultat de l'opération.</returns>
        [OperationContract]
        BusinessResult ArreterJournaux(Guid dossierId, List<Guid> listeJournalId, DateTime dateCloture);

        /// <summary>
        /// Contrôle des journaux dont la date est postérieure à la date de clôture
        /// </summary>
        /// <param name="dossierId">Id du dossier/étalon</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="listeJournalId">Liste des Id journaux sélectionné</param>
        /// <param name="dateCloture">Date de clôture à tester</param>
        /// <returns>les journaux concernés, cela peut être la liste des journaux à arreter passée en param</returns>
        [OperationContract]
        BusinessResult<List<System.Guid>> ExisteJournauxAvecDateCloturePosterieure(Guid dossierId, Guid exerciceId, List<System.Guid> listeJournalId, DateTime dateCloture);

        /// <summary>
        /// Method to Annuler Arreter to a List amongst multiple Journals
        /// </summary>
        /// <param name="dossierId">Customer/Template Id</param>
        /// <param name="exerciceId">Time/Period Id</param>
        /// <param name="listeJournalId">List Journal Id</param>
        /// <param name="dateDebutExerciceDecloture">the first date of exeice to be unclosed</param>
        /// <param name="dateFinExerciceDecloture">The second date of exeice to be unclosed</param>
        /// <returns>The operation's Result .</returns>
        [OperationContract]
        BusinessResult AnnulerArreterListeJournaux(Guid dossierId, Guid exerciceId, List<Guid> listeJournalId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture);

        /// <summary>
        /// Method to Annuler Arreter the Journals of an exercice
        /// </summary>
        /// <param name="dossierId">Customer/Template Id</param>
        /// <param name="exerciceId">Time/Period Id</param>
        /// <param name="dateDebutExerciceDecloture">the first date of exeice to be unclosed</param>
        /// <param name="dateFinExerciceDecloture">The second date of exeice to be unclosed</param>
        /// <returns>The operation's Result .</returns>
        [OperationContract]
        BusinessResult AnnulerArreterJournaux(Guid dossierId, Guid exerciceId, DateTime dateDebutExerciceDecloture, DateTime dateFinExerciceDecloture);

        /// <summary>
        /// Tester si suppression de journal possible - pas d'écritures, pas de contrepartie, pas de flux TVA
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="journalId">Identifiant fonctionnel du journal que souhaite supprimer l'utilisateur.</param>
        /// <returns>Le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EstSupprimableJournal(Guid dossierId, Guid journalId);

        /// <summary>
        /// Charge le type de journal
        /// </summary>
        /// <param name="dossierId">Le dossier du journal</param>
        /// <param name="codeJournal">Le code du journal</param>
        /// <param name="exerciceId">l'exercice du journal</param>
        /// <returns>Le type de journal</returns>
        [OperationContract]
        BusinessResult<TypeJournal?> ChargerTypeJournal(Guid dossierId, String codeJournal, Guid? exerciceId);
    }
}
