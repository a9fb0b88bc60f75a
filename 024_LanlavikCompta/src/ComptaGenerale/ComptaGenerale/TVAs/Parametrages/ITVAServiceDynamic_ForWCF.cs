/*
 * Declares the WCF contract ITVAService in two groups. The first covers VAT codes: loading them by
 * dossier, exercice, id or code; saving added, modified and deleted lists; checking whether a code
 * can be modified or deleted; and creating codes from an etalon dossier. The second group loads
 * and saves TVA preferences typed with CO_PrefTVA. Overloads are published under distinct Name
 * values because WCF refuses duplicate operation names within a contract, and clients address
 * those names rather than the C# method names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages {
    /// <summary>
    /// Service de Gestion des TVAs et des codes TVA
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ITVAService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface ITVAServiceDynamic_ForWCF {
        
        #region Opérations liées au TVAs
        /// <summary>
        /// domaineId is a nullable int, so a caller may send no domaine, while dossierId is always
        /// required.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVA(System.Nullable<int> domaineId, System.Guid dossierId);
        
        /// <summary>
        /// The IEnumerable&lt;Guid&gt; is enumerated when the request is serialized and reaches the
        /// service as a plain collection, so a lazy query on the client runs at call time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVAParId(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId);
        
        /// <summary>
        /// Same as ChargerListeTVAParId but restricted by an exerciceId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVAParIdSelonExo(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId);
        
        /// <summary>
        /// Takes a list of EtatExercice values, so several exercice states can be requested in one
        /// call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVA>> ChargerListeTVASelonEtatExo(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> listeEtatExercice);
        
        /// <summary>
        /// Added, modified and deleted TVAs travel as three lists in one request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeTVA(System.Collections.Generic.List<TVA> tvaAjoutees, System.Collections.Generic.List<TVA> tvaModifiees, System.Collections.Generic.List<TVA> tvaSupprimees);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TVA> ChargerTvaParId(System.Guid dossierId, System.Guid tvaId);
        
        /// <summary>
        /// dossierEtalonId and domaineEtalonId are both required here, unlike in
        /// CreerTvaDepuisEtalonParCode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TVA> ChargerTVADepuisEtalonParId(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid tvaEtalonId);
        
        /// <summary>
        /// Published as ChargerTvaParCode1, the overload without a domaine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerTvaParCode1")]
        Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(System.Guid dossierId, string codeTVA);
        
        /// <summary>
        /// Published as ChargerTvaParCode2, the overload that adds a non-nullable domaineId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerTvaParCode2")]
        Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(int domaineId, System.Guid dossierId, string codeTVA);
        
        /// <summary>
        /// The whole TVA is sent, and the answer comes back as a bool inside the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstSupprimableCodeTVA(TVA tva);
        
        /// <summary>
        /// Takes the TVA plus an exoDefautId, which EstSupprimableCodeTVA does not need.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstModifiableCodeTVA(TVA tva, System.Guid exoDefautId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstCodeTVAParDefautDeCompte(TVA tva);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVAEtalon>> ChargerListeTvaEtalon(System.Guid dossierId);
        
        /// <summary>
        /// The account number size is sent as an int, tailleNumeroCompteDossier, and the outcome is
        /// returned as a ResultatCreation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceId, System.Guid tvaEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier);
        
        /// <summary>
        /// Same result type as CreerTvaDepuisEtalon, but the TVA is found by codeTva, and the
        /// etalon dossier and domaine are nullable instead of required.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceId, string codeTva, System.Nullable<System.Guid> dossierEtalonParDefautId, System.Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier);
        
        /// <summary>
        /// Returns the associated account as a string rather than as an id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirCptAssocieTvaEtalon(System.Guid dossierEtalonId, System.Guid compteTvaId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourTVAAutoLiquidation(System.Guid dossierId, System.Guid tvaId, System.Guid tvaAutoLiquidationId);
        
        /// <summary>
        /// Unlike the two Creer operations above, this one returns the TVA itself rather than a
        /// ResultatCreation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, string codeTVA, int tailleNoCompte);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult NettoyerTVA(System.Guid dossierId, string codeTVA, System.Guid exerciceId);
        #endregion Opérations liées au TVAs
        
        #region Gestion des preferences de TVA
        /// <summary>
        /// The six preference loaders share two method names, so each needs its own Name. This one
        /// is published as ChargerAggregatPreferenceValeurContexte.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        /// <summary>
        /// idMasque is a nullable int, so the masked form can still be called without a masque.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// Takes no ContextePreference at all, unlike the Contexte-named forms below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// Keeps the method name on the wire, while the masked overload that follows is published
        /// as EnregistrerPreferenceValeurMasque.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite);
        
        [System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite);
        
        /// <summary>
        /// Preference entries are typed by the TypeParametrageTVA enumeration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> ChargerListePreferenceCompta(System.Guid idCategorie);
        #endregion Gestion des preferences de TVA
    }
}
