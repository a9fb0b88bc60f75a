using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// The wire contract is named IExerciceService. Several methods below are overloaded in C#, and
    /// WCF needs a distinct operation name for each one.
    /// </summary>
    [ServiceContract(Name = "IExerciceService")]
	[StandardFaults]
    public interface IExerciceServiceDynamic_ForWCF
    {
		/// <summary>
		/// The explicit names ChargerListeExercice1 and ChargerListeExercice2 keep the two
		/// overloads apart on the wire. Removing either Name makes the contract fail to load
		/// because of a duplicate operation name.
		/// </summary>
		[OperationContract(Name = "ChargerListeExercice1")]
        BusinessResult<List<Exercice>> ChargerListeExercice(System.Guid dossierId);        
		
		/// <summary>
		/// Returns only the open fiscal years, while ChargerListeExercice returns all of them.
		/// </summary>
		[OperationContract]
        BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(System.Guid dossierId);        
		
		[OperationContract(Name = "ChargerListeExercice2")]
        BusinessResult<List<Exercice>> ChargerListeExercice(System.Guid dossierId, int domaineId);        
		
		/// <summary>
		/// Looks up a fiscal year by its integer code within a domain. DonnerExerciceParCode does
		/// the same without a domain.
		/// </summary>
		[OperationContract]
        BusinessResult<Exercice> ChargerExerciceParCode(int domaineId, System.Guid dossierId, int codeExercice);        
		
		/// <summary>
		/// Returns a dictionary keyed by dossier id, so one call serves several dossiers. A dossier
		/// with no open fiscal year may be absent from the result.
		/// </summary>
		[OperationContract]
        BusinessResult<Dictionary<System.Guid, IntervalleDate>> ChargerIntervalleDateExoOuvertParDossier(List<System.Guid> listeDossierId);        
		
		/// <summary>
        /// charger la liste des exercices pour écran consultation
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="donnerInfosNbMvtEcr">ramener ou non les infos sur le nb de mvt et eécr pour chaque exercice (temps de chargement sensible)</param>
        /// <param name="donnerInfosVisa">ramener ou non les infos visa (temps de chargemetn sensible)</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ConsultationExercice>> ChargerConsultationExercices(System.Guid dossierId, bool donnerInfosNbMvtEcr, bool donnerInfosVisa);        
		
		/// <summary>
		/// Maps base balance periods to fiscal years of the given dossier.
		/// </summary>
		[OperationContract]
        BusinessResult<List<Exercice>> DonnerExercicesCorrespondantAuxPeriodesBalanceBase(System.Guid dossierId, List<PeriodeBalanceBase> periodesbase);        
		
		[OperationContract]
        BusinessResult<List<Exercice>> DonnerExercicesCorrespondantAuxGuidsExercices(System.Guid dossierId, List<System.Guid> exercicesId);        
		
		/// <summary>
        /// Permet de donner les exercices compris entre 2 dates
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="dateDebut">date de debut</param>
        /// <param name="dateFin">date de fin</param>
        /// <returns>Exercice</returns>
        [OperationContract]
        BusinessResult<List<Exercice>> DonnerExerciceEntre2Dates(Guid dossierId, DateTime dateDebut, DateTime dateFin);        
		
		/// <summary>
        /// retourne l'exercice qui depuis la date spècifiée.
        /// Si la date correspond à un exercice, on retourne cet exercice.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateExo"></param>
        /// <returns>null si aucun exercice trouvé</returns>
        [OperationContract]
        BusinessResult<System.Nullable<System.Guid>> DonnerExerciceIdDepuisDate(Guid dossierId, DateTime dateExo);        
		
		/// <summary>
        /// Donner le pointeur vers le dernier exercice ouvert (à la date du jour), clos ou non
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId);        
		
		/// <summary>
        /// Donner le pointeur vers le dernier exercice clos
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId);        
		
		/// <summary>
        /// Donner le premier exercice qui regroupe la date du jour
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Exercice> DonnerPremierExerciceOuvert(Guid dossierId);        
		
		/// <summary>
		/// Each lookup has an Except variant with the same parameters, so the two behave
		/// differently in some way callers rely on; pick the variant deliberately.
		/// </summary>
		[OperationContract]
        BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId);        
		
		[OperationContract]
        BusinessResult<Exercice> DonnerExerciceParIdExcept(Guid dossierId, Guid exerciceId);        
		
		[OperationContract]
        BusinessResult<Exercice> DonnerExerciceParCode(Guid dossierId, int codeExercice);        
		
		[OperationContract]
        BusinessResult<Exercice> DonnerExerciceParCodeExcept(Guid dossierId, int codeExercice);        
		
		/// <summary>
        /// Charger exercice suivant l'exercice selectionné, celui-ci doit être actif (dat sup du mois)
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Exercice> ChargerExerciceSuivantActif(Guid dossierId, Guid exerciceId);        
		
		/// <summary>
		/// The result is a nullable DateTime, so callers must handle the case where no nearby start
		/// date exists. The same applies to the end-date variant below.
		/// </summary>
		[OperationContract]
        BusinessResult<System.Nullable<DateTime>> ObtenirDateDebutLaPlusProcheDepuisDate(Guid dossierId, DateTime dateDemandee);        
		
		[OperationContract]
        BusinessResult<System.Nullable<DateTime>> ObtenirDateFinLaPlusProcheDepuisDate(Guid dossierId, DateTime dateDemandee);        
		
		/// <summary>
        /// Permet de créer un exercice. l'exercice est crée à l'état initialisation comme en delphi.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Exercice> CreerExercice(Guid dossierId, Guid? exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha, TypeReportValeur reportValeurs);        
		
		/// <summary>
		/// Needs the id of fiscal year N to create the earlier year relative to it. The archived
		/// variant instead takes an explicit internal code.
		/// </summary>
		[OperationContract]
        BusinessResult<Exercice> CreerExerciceAnterieur(Guid dossierId, Guid exerciceNId, DateTime dateDebut, DateTime dateFin, string codeAlpha);        
		
		[OperationContract]
        BusinessResult<Exercice> CreerExerciceAnterieurClosArchive(Guid dossierId, DateTime dateDebut, DateTime dateFin, string codeAlpha, int codeInterne);        
		
		/// <summary>
		/// Returns only a BusinessResult, so permission to create is read from its status, not from
		/// a boolean.
		/// </summary>
		[OperationContract]
        BusinessResult EstPossibleCreerExercice(Guid dossierId, DateTime dateDebut);        
		
		[OperationContract]
        BusinessResult ModifierExerciceParDefaut(Guid dossierId, Guid exerciceId);        
		
		/// <summary>
		/// This operation and the two after it set separate states: general ledger, fixed assets
		/// and stocks. Each takes the same EtatExercice type.
		/// </summary>
		[OperationContract]
        BusinessResult MettreAJourEtatExercice(Guid dossierId, Guid exerciceId, EtatExercice etatExercice);        
		
		[OperationContract]
        BusinessResult MettreAJourEtatExerciceImmos(Guid dossierId, Guid exerciceId, EtatExercice etatImmos);        
		
		[OperationContract]
        BusinessResult MettreAJourEtatExerciceStocks(Guid dossierId, Guid exerciceId, EtatExercice etatStocks);        
		
		/// <summary>
		/// Carries values from year N into N+1 according to reportValeurs; the following operation
		/// does the same for legal information.
		/// </summary>
		[OperationContract]
        BusinessResult ReporterValeurN1(Guid dossierId, Guid exerciceNId, TypeReportValeur reportValeurs);        
		
		[OperationContract]
        BusinessResult ReporterValeurInfosJuridiquesNVersNPlus1(Guid dossierId, Guid exerciceNId, ModeReportInfosJuridiques modeReport);        
		
		/// <summary>
		/// Returns the kind of restriction on changing dates rather than a plain yes/no, so callers
		/// can tell the reasons apart.
		/// </summary>
		[OperationContract]
        BusinessResult<TypeInterdictionModifDateExo> EstPossibleModifierDatesExercice(Guid dossierId, Guid exerciceModifieId);        
		
		/// <summary>
		/// Takes the same arguments as ModifierExercice so a change can be validated before it is
		/// applied.
		/// </summary>
		[OperationContract]
        BusinessResult<bool> EstPossibleModifierExercice(Guid dossierId, Guid exerciceModifieId, DateTime nouvelleDateDebut, DateTime nouvelleDateFin, string nouveauCodeAlpha);        
		
		[OperationContract]
        BusinessResult ModifierExercice(Guid dossierId, Guid exerciceModifieId, DateTime nouvelleDateDebut, DateTime nouvelleDateFin, string nouveauCodeAlpha);        
		
		[OperationContract]
        BusinessResult EstPossibleSupprimerDernierExercice(Guid dossierId, Guid exerciceSupprimeId);        
		
		/// <summary>
		/// This operation and the next return the neighbouring fiscal year relative to exerciceId.
		/// </summary>
		[OperationContract]
        BusinessResult<Exercice> DonnerExercicePrecedent(Guid dossierId, Guid exerciceId);        
		
		[OperationContract]
        BusinessResult<Exercice> DonnerExerciceSuivant(Guid dossierId, Guid exerciceId);        
		
		/// <summary>
        /// Met à jour le dictionnaire des exercices.
        /// </summary>
        /// <param name="codeDossier">Le code du dossier sur lequel il faut mettre à jour les exercices.</param>
        /// <returns>null.</returns>
        [OperationContract]
        BusinessResult HarmoniserListeExercicesGI(string codeDossier);        
		
		[OperationContract]
        BusinessResult<bool> EstANouveauxGeneresSurExercice(Guid dossierId, Guid exerciceId);        
		
		/// <summary>
        /// pour obtenir le param qui détermine le code exercice pour la bascule de la gestion des tiers
        /// retounre un null de la valeur du code exercice chargée n'est pas numérique
        /// </summary>
        /// <param name="codeDossier">le code du dossier</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<System.Nullable<int>> DonnerCodeExerciceBasculeGestionTiers(string codeDossier);        
		
		/// <summary>
		/// The same report operation also exists on IClotureService, as a separate operation on
		/// each contract.
		/// </summary>
		[OperationContract]
        BusinessResult AjouterRapportTraitement(TreatmentReport rapportTraitement);        
		
		/// <summary>
		/// An explicit Name equal to the method name keeps the wire name fixed even if an overload
		/// is added later.
		/// </summary>
		[OperationContract(Name = "ChargerExerciceParDefaut")]
        BusinessResult<Exercice> ChargerExerciceParDefaut(Guid dossierId);        
		
		/// <summary>
        /// Méthode de suppression d'un exercice :
        /// 	 * Force la suppression des écritures associées à l'exercice si il y en a.
        /// 	 * Supprime les politiques d'amortissement des biens d'immobilisation de l'exercice dont le brouillard n'a pas éclaté.
        /// 	 * Supprime l'exercice. 
        /// 	 * Réinitialise la liste des exercices : Met l'exercice le plus ancien en exercice par défaut. 
        /// 	 * Recharge la session avec le nouvelle exercice par défaut.
        /// 	 * Crée le rapport de suppression d'exercice.
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="exerciceSupprime"></param>
        /// <returns>NULL</returns>
        [OperationContract]
        BusinessResult SupprimerExerciceGI(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Exercice exerciceSupprime);        
		
		/// <summary>
        /// Supprimer exercice clos
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listeIdEcheanceAExclure">liste des échéances qui ne seront pas supprimées</param>
        /// <param name="autonome">si true, la suppression est faite automatiquement </param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerExerciceClos(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId, List<System.Guid> listeIdEcheanceAExclure, bool autonome);        
		
        /// <summary>
        /// Provides consultation data for collaborative mode and takes only the dossier.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ConsultationExerciceCollaboratif>> ChargerConsultationExerciceCollaboratif(Guid dossierId);        
		
		/// <summary>
        /// Admin pour changement d'exercice en admin collabo
        /// </summary>
        [OperationContract]
        BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId);        
		
		/// <summary>
		/// The filter object carries all the selection criteria, so adding a criterion changes
		/// FiltreExerciceSupprimable rather than this signature.
		/// </summary>
		[OperationContract]
        BusinessResult<List<ExerciceSupprimableDossier>> ChargerListeExerciceSupprimable(FiltreExerciceSupprimable filtre);        
		
		/// <summary>
		/// Changes only the state to deleted, tied to a report id, unlike the Supprimer operations,
		/// which remove data.
		/// </summary>
		[OperationContract]
        BusinessResult ModifierEtatExerciceVersSupprime(Guid dossierId, Guid exerciceId, Guid rapportId);        
		
		/// <summary>
        /// Met à jours la fenêtre de disposition du dossier et le dictionnaire des exercices
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult MettreAJourDictionnaireApresCreationExercice(Guid dossierId, Guid exerciceId);        
    }
}
