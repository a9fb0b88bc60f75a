using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Progiciel.Data;
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interface du service IExerciceService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IExerciceService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charger la liste des exercices du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <returns>List de < cref="Exercice"/> du dossier.</returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeExercice1")]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExercice(System.Guid dossierId);

        /// <summary>
        /// Charger la liste des exercices ouverts et en cours de déclôture du dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <returns>List de < cref="Exercice"/> du dossier.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExerciceOuvert(System.Guid dossierId);

        /// <summary>
        /// Charger la liste des exercices d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <param name="domaineId">Identifiant du domaine de travail.</param>
        /// <returns>List de < cref="Exercice"/> du dossier.</returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeExercice2")]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Exercice>> ChargerListeExercice(System.Guid dossierId, int domaineId);

        /// <summary>
        /// Charger l'exercice du dossier par son code.
        /// </summary>
        /// <param name="domaineId">identifiant du domaine concerné</param>
        /// <param name="dossierId">Id du dossier demandé</param>
        /// <param name="codeExercice">Code de l'exercice concerné</param>
        /// <returns>l'exercice trouvé ou null</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ChargerExerciceParCode(int domaineId, System.Guid dossierId, int codeExercice);

        /// <summary>
        /// Charger les dates de début et de fin des exercices d'un dossier (ouverts)
        /// Méthode utilisée par IRAIS
        /// </summary>
        /// <param name="listeDossierId">Liste des dossiers à traiter</param>
        /// <returns>Dictionnaire dossierId et intervalle de date correspondant</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Dictionary<Guid, Lanlavik.Compta.Common.IntervalleDate>> ChargerIntervalleDateExoOuvertParDossier(List<Guid> listeDossierId);
        
        /// <summary>
        /// Charger les informations des exercices d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <param name="donnerInfosNbMvtEcr">Récupérer le nombre d'écritures et mouvement se rapportant à chaque exercice (mais trés consommateur en terme de temps de chargement)</param>
        /// <param name="donnerInfosVisa">Récupérer les informations de visa d'un exercice</param>
        /// <returns>Lisaye de < cref="ConsultationExercice"/> du dossier.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ConsultationExercice>> ChargerConsultationExercices(System.Guid dossierId, bool donnerInfosNbMvtEcr, bool donnerInfosVisa);

        /// <summary>
        /// Retourne la liste des exercices portant les dates communes avec les périodes de balance en base
        /// </summary>
        /// <param name="dossierId">dossier traité</param>
        /// <param name="periodesbase">les périodes de balances</param>
        /// <returns>La liste des exercices ou une liste vide</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> DonnerExercicesCorrespondantAuxPeriodesBalanceBase(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.PeriodeBalanceBase> periodesbase);

        /// <summary>
        /// Méthode permettant de récupère les exercices avec leurs ids.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exercicesId">Liste des identifiants d'exercices.</param>
        /// <returns>Une liste des exercices si le chargement à bien réussi.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Exercice>> DonnerExercicesCorrespondantAuxGuidsExercices(System.Guid dossierId, System.Collections.Generic.List<System.Guid> exercicesId);

        /// <summary>
        /// Méthode permettant de récupèrer les exercices entre 2 dates.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="dateDebut">Date de début où il faut rechercher l'exercice.</param>
        /// <param name="dateFin">Date de fin où il faut rechercher l'exercice.</param>
        /// <returns>Une liste des exercices la liste est vide si on ne trouve pas d'exercice entre ces 2 dates.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<Exercice>> DonnerExerciceEntre2Dates(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin);

        /// <summary>
        /// Méthode permettant de récupèrer l'ID d'un exercice depuis une date donnée.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="dateExo">Date depuis laquelle il faut récupèrer l'ID de l'exercice.</param>
        /// <returns>L'ID de l'exercice si on en trouve un null dans le cas contraire.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid?> DonnerExerciceIdDepuisDate(System.Guid dossierId, System.DateTime dateExo);

        /// <summary>
        /// Donner le dernier exercice actif
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <returns>Le dernier exercice actif.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerDernierExerciceOuvert(System.Guid dossierId);

        /// <summary>
        /// Donner le dernier exercice clos
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <returns>Le premier exercice clos.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerDernierExerciceClos(System.Guid dossierId);

        /// <summary>
        /// Donner le premier exercice ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <returns>Le premier exercice ouvert.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerPremierExerciceOuvert(System.Guid dossierId);

        /// <summary>
        /// Donner l'exercice depuis son Id
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice concernée.</param>
        /// <returns>L'exercice emprunté.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParId(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Donner l'exercice depuis son Id à l'exception de l'exerciceId passé en paramétre.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice concernée.</param>
        /// <returns>L'exercice emprunté.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParIdExcept(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Donner l'exercice depuis son code
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="codeExercice">Identifiant de l'exercice concernée.</param>
        /// <returns>L'exercice emprunté.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParCode(System.Guid dossierId, int codeExercice);

        /// <summary>
        /// Donner l'exercice depuis son code à l'exception de l'exerciceId passé en paramétre.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="codeExercice">Identifiant de l'exercice concernée.</param>
        /// <returns>L'exercice emprunté.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceParCodeExcept(System.Guid dossierId, int codeExercice);

        /// <summary>
        /// Charger l'exercice actif le plus proche à partir de l'exercice donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice concernée.</param>
        /// <returns>Le premier exercice actif le plus a proche.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> ChargerExerciceSuivantActif(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Donne la date de début d'un exercice existant ou "trou" le plus proche depuis la date demandée.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="dateDemandee">Date d'où démarrer la recherche.</param>
        /// <returns>Les numeros d'Exercices</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateDebutLaPlusProcheDepuisDate(System.Guid dossierId, System.DateTime dateDemandee);

        /// <summary>
        /// Donne la date de fin d'un exercice existant ou "trou" le plus proche depuis la date demandée.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="dateDemandee">Date d'où démarrer la recherche.</param>
        /// <returns>Les numeros d'Exercices</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateFinLaPlusProcheDepuisDate(System.Guid dossierId, System.DateTime dateDemandee);

        /// <summary>
        /// Créer un exercice.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceNId">Id de l'exercice N à créer.</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="codeAlpha">Code Alpha.</param>
        /// <param name="reportValeurs">Valeur Report du nouvel exercice.</param>
        /// <returns>Le résultat de la création.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExercice(System.Guid dossierId, Guid? exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha, TypeReportValeur reportValeurs);

        /// <summary>
        /// Créer un exercice antérieur et arrimer la clôture de l'exercice virtuel en tant que N-1 de l'exercice passé en paramètre.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceNId">Identifiant de l'exercice N</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="codeAlpha">Code Alpha.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExerciceAnterieur(System.Guid dossierId, Guid exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha);

        /// <summary>
        /// Créer un exercice closArchivé 
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="codeAlpha">Code Alpha.</param>
        /// <param name="codeInterne">Code Alpha.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> CreerExerciceAnterieurClosArchive(System.Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha, int codeInterne);


        /// <summary>
        /// Vérifier s'il est possible de créer un nouvel exercice.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="dateDebut">Date de début du nouvel exercice.</param>
        /// <returns>Le résultat du test si OK.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EstPossibleCreerExercice(System.Guid dossierId, System.DateTime dateDebut);

        /// <summary>
        /// Modifier l'exercice par defaut
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Id de l'exercice par defaut.</param>
        /// <returns>Le résultat du test si OK.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierExerciceParDefaut(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Mettre à jour l'état d'un exercice.
        /// </summary>
        /// <param name="dossierId">Dossier en cours.</param>
        /// <param name="exerciceId">Exercice dont on met à jour l'état.</param>
        /// <param name="etatExercice">Etat de l'exercice.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourEtatExercice(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatExercice);

        /// <summary>
        /// Mettre à jour l'état des immos sur un exercice.
        /// </summary>
        /// <param name="dossierId">Dossier en cours.</param>
        /// <param name="exerciceId">Exercice dont on met à jour l'état.</param>
        /// <param name="etatImmos">Etat des immos de l'exercice.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourEtatExerciceImmos(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatImmos);

        /// <summary>
        /// Mettre à jour l'état des stocks sur un exercice.
        /// </summary>
        /// <param name="dossierId">Dossier en cours.</param>
        /// <param name="exerciceId">Exercice dont on met à jour l'état.</param>
        /// <param name="etatStocks">Etat des stocks de l'exercice.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourEtatExerciceStocks(System.Guid dossierId, System.Guid exerciceId, EtatExercice etatStocks);

        /// <summary>
        /// Met à jour les valeurs des exercices N et N+1 en fonction des valeurs de la combo
        /// </summary>
        /// <param name="dossierId">Dossier en cours.</param>
        /// <param name="exerciceNId">Id de l'exercice à traiter.</param>
        /// <param name="reportValeurs">Taille du report.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReporterValeurN1(System.Guid dossierId, System.Guid exerciceNId, TypeReportValeur reportValeurs);

        /// <summary>
        /// Met à jour les valeurs infos juridiques de l'exercice N+1
        /// </summary>
        /// <param name="dossierId">Dossier en cours.</param>
        /// <param name="exerciceNId">Id de l'exercice à traiter.</param>
        /// <param name="modeReport">Mode de report.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReporterValeurInfosJuridiquesNVersNPlus1(System.Guid dossierId, System.Guid exerciceNId, ModeReportInfosJuridiques modeReport);

        /// <summary>
        /// Vérifier la possibilité de modifier les dates d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceModifieId">Id de l'exercice modifié</param>
        /// <returns>TypeInterdictionModifDateExo</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TypeInterdictionModifDateExo> EstPossibleModifierDatesExercice(System.Guid dossierId, System.Guid exerciceModifieId);

        /// <summary>
        /// Vérifier la possibilité de modifier un exercice avec les nouvelles valeurs
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceModifieId">Id de l'exercice modifié</param>
        /// <param name="nouvelleDateDebut">Nouvelle date de début de l'exercice</param>
        /// <param name="nouvelleDateFin">Nouvelle date de fin de l'exercice</param>
        /// <param name="nouveauCodeAlpha">Nouveau code alpha de l'exercice</param>
        /// <returns>vrai ou faux</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstPossibleModifierExercice(System.Guid dossierId,
                                             Guid exerciceModifieId,
                                             DateTime nouvelleDateDebut,
                                             DateTime nouvelleDateFin, string nouveauCodeAlpha);

        /// <summary>
        /// Modifier un exercice avec les nouvelles valeurs
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceModifieId">Id de l'exercice modifié</param>
        /// <param name="nouvelleDateDebut">Nouvelle date de début de l'exercice</param>
        /// <param name="nouvelleDateFin">Nouvelle date de fin de l'exercice</param>
        /// <param name="nouveauCodeAlpha">Nouveau code alpha de l'exercice</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierExercice(System.Guid dossierId,
                                             Guid exerciceModifieId,
                                             DateTime nouvelleDateDebut,
                                             DateTime nouvelleDateFin, string nouveauCodeAlpha);

        /// <summary>
        /// Vérifie la possibilité de supprimer le dernier exercice.
        /// </summary>
        /// <param name="dossierId">Dossier cosmos</param>
        /// <param name="exerciceSupprimeId">Exercice de démarage</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EstPossibleSupprimerDernierExercice(Guid dossierId, Guid exerciceSupprimeId);

        /// <summary>
        /// Renvoie l'exercice precedent a partir de l'exercice Id passé en parametre
        /// </summary>
        /// <param name="dossierId">IDossier en cours</param>
        /// <param name="exerciceId">ID de l'exercice </param>
        /// <returns>Exercice</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExercicePrecedent(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Donner l'exercice suivant en utilisant l'id de l'exercice courant.
        /// </summary>
        /// <param name="exerciceId">Exercice courant.</param>
        /// <returns>Exercice suivant.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> DonnerExerciceSuivant(System.Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Evènement d'envoi des DateDeb - Fin au dictionnaire
        /// </summary>
        /// <param name="codeDossier"> Code dossier </param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult HarmoniserListeExercicesGI(string codeDossier);

        /// <summary>
        /// Vérifier si il y a des à nouveaux sur l'exercice.
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="exerciceId">Exercice à vérifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstANouveauxGeneresSurExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Récupère le code exercice de l'exercice ou la piste d'audit a pu basculée vers COPROPRIETE
        /// </summary>
        /// <param name="codeDossier">Code du dossier en cours</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<int?> DonnerCodeExerciceBasculeGestionTiers(string codeDossier);

        /// <summary>
        /// Ajouter un rapport de suppression d'exercice.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement à enregistrer.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement);

        /// <summary>
        /// Récupère le dernier exercice actif
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns>Exercice</returns>
        [System.ServiceModel.OperationContractAttribute(Name = "ChargerExerciceParDefaut")]
        Lanlavik.Data.BusinessResult<Exercice> ChargerExerciceParDefaut(System.Guid dossierId);

        /// <summary>
        /// Supprimer un exercice 
        /// </summary>
        /// <param name="dossier">Le dossier</param>
        /// <param name="exerciceSupprime">L'identifiant de l'exercice à supprimer</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerExerciceGI(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Exercice exerciceSupprime);

        /// <summary>
        /// Supprimer un exercice Clos
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice à supprimer.</param>
        /// <param name="rapportId">Identifiant du rapport en train d'être crée.</param>
        /// <param name="listeIdEcheanceAExclure">Liste des échéanciers à exclure de la suppression.</param>
        /// <param name="autonome">Gestion des échéanciers anciens non gérés dans EXO.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerExerciceClos(Guid dossierId, Guid exerciceId, Guid rapportId, System.Collections.Generic.List<Guid> listeIdEcheanceAExclure, bool autonome = false);

        /// <summary>
        /// Charger la liste des consultations des exercices collaboratifs
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <returns>Liste d'exercices collaboratifs.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ConsultationExerciceCollaboratif>> ChargerConsultationExerciceCollaboratif(System.Guid dossierId);

        /// <summary>
        /// Chargement d'un exercice
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>L'exercice</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Exercice> ChargerExercice(System.Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Charger la liste des exercices faisant partie de l'intervalle de date.
        /// </summary>
        /// <param name="filtre">Date de début et fin de l'intervalle des exercices à retourner</param>
        /// <returns>Liste d'exercice</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<ExerciceSupprimableDossier>> ChargerListeExerciceSupprimable(FiltreExerciceSupprimable filtre);

        /// <summary>
        /// Modification de l'état d'un exercice vers supprimé.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice à supprimer.</param>
        /// <param name="rapportId">Identifiant du rapport en train d'être crée.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierEtatExerciceVersSupprime(Guid dossierId, Guid exerciceId, Guid rapportId);

        /// <summary>
        /// Met à jour le dictionnaire des dossiers exercices sous forme (GUID,MD5(dateFinExercice)) après création d'un exercice
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice créé.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDictionnaireApresCreationExercice(Guid dossierId, Guid exerciceId);
    }
}
