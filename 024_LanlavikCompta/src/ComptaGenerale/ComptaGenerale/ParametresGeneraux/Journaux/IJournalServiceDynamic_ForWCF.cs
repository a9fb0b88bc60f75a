#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
	[System.ServiceModel.ServiceContractAttribute(Name = "IJournalService")]
  [Lanlavik.ServiceModel.StandardFaultsAttribute()]
  public interface IJournalServiceDynamic_ForWCF
	{
    
    [System.ServiceModel.OperationContractAttribute(Name = "ExisteClasseEcriJnl")]
    Lanlavik.Data.BusinessResult<bool> ExisteClasseEcriJnl(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriJnl);
    
    /// <summary>
    /// domaineId is nullable, so callers can leave the domain unset. ChargerListeJournalParId below
    /// loads only the given journal ids and takes no domain.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeJournal")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> ChargerListeJournal(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeJournalParId")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> ChargerListeJournalParId(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerListeJournalEtalon")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon>> ChargerListeJournalEtalon(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.NiveauContenuJournal niveauContenuJournal);

    [System.ServiceModel.OperationContractAttribute(Name = "ChargerJournalEtalonParCode")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon> ChargerJournalEtalonParCode(System.Guid dossierEtalonId, int domaineEtalonId, string codeJournal);
    
    /// <summary>
    /// Needs only the current dossier and a journal code. ChargerJournalEtalonParCode above instead
    /// needs the Etalon dossier and domain spelled out.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerJournalEtalonDepuisLiensEtalonsDossierCourant")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon> ChargerJournalEtalonDepuisLiensEtalonsDossierCourant(System.Guid dossierId, string codeJournal);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerJournalParCode")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> ChargerJournalParCode(System.Guid dossierId, string codeJournal, System.Guid exerciceId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerJournalParId")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> ChargerJournalParId(System.Guid dossierId, System.Guid journalId, System.Guid exerciceId);
    
    /// <summary>
    /// One call carries every pending change: added and modified journals as full objects, and
    /// deletions as Guid lists for this exercice and for the next one. It also takes dossier,
    /// exercice and next-exercice ids, which are nullable and can be sent without a value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerJournal")]
    Lanlavik.Data.BusinessResult EnregistrerJournal(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journauxAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journauxModifies, System.Collections.Generic.List<System.Guid> journauxSupprimes, System.Collections.Generic.List<System.Guid> journauxSupprimesExoSuivant, System.Nullable<System.Guid> dossierIdASupprimer, System.Nullable<System.Guid> exerciceIdASupprimer, System.Nullable<System.Guid> exerciceSuivantId);
    
    /// <summary>
    /// Creates a journal from an Etalon journal given by its own Guid plus its dossier and domain.
    /// The target dossier's account number length is passed as an int, and the deletion-in-progress
    /// flag is sent as is. The result is a ResultatCreation.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "CreerJournalDepuisEtalon")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerJournalDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceId, System.Guid journalEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours);
    
    /// <summary>
    /// Same creation, but keyed by journal code. The default Etalon dossier and domain are
    /// nullable, so a caller may send neither.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "CreerJournalDepuisEtalonParCode")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerJournalDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceId, string codeJournal, System.Nullable<System.Guid> dossierEtalonParDefautId, System.Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerParametrageJournal")]
    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParametrageJournal> ChargerParametrageJournal(System.Guid dossierId, System.Guid exerciceId);
    
    [System.ServiceModel.OperationContractAttribute(Name = "ArreterJournaux")]
    Lanlavik.Data.BusinessResult ArreterJournaux(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateCloture);
    
    
		/// <summary>
		/// Returns a list of Guid rather than a bool, so callers get ids back instead of a yes or
		/// no.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExisteJournauxAvecDateCloturePosterieure")]
    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ExisteJournauxAvecDateCloturePosterieure(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateCloture);
    
    /// <summary>
    /// Undoes closing for the listed journals over a period given by two dates.
    /// AnnulerArreterJournaux below takes the same period without a journal list.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "AnnulerArreterListeJournaux")]
    Lanlavik.Data.BusinessResult AnnulerArreterListeJournaux(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateDebutExerciceDecloture, System.DateTime dateFinExerciceDecloture);
    
    [System.ServiceModel.OperationContractAttribute(Name = "AnnulerArreterJournaux")]
    Lanlavik.Data.BusinessResult AnnulerArreterJournaux(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebutExerciceDecloture, System.DateTime dateFinExerciceDecloture);
    
    /// <summary>
    /// Returns a bare BusinessResult with no bool payload, so the outcome is read from the result
    /// object itself.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "EstSupprimableJournal")]
    Lanlavik.Data.BusinessResult EstSupprimableJournal(System.Guid dossierId, System.Guid journalId);
    
    /// <summary>
    /// Both exerciceId and the result are nullable: callers may omit the exercice and must handle a
    /// result that holds no TypeJournal.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name = "ChargerTypeJournal")]
    Lanlavik.Data.BusinessResult<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>> ChargerTypeJournal(System.Guid dossierId, string codeJournal, System.Nullable<System.Guid> exerciceId);
	}
}
