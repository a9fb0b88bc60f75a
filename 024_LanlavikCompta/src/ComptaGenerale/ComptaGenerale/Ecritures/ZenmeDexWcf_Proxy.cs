/*
 * Declares the WCF service contracts that clients and hosts use for user preferences, statement
 * parametrisation, operation types, links between accounts and bank accounts, and statement
 * handling, including a streamed variant. Each interface carries a ServiceContract Name that
 * differs from its CLR name. The wire contract and each default action are built from that Name,
 * while endpoint configuration and channel creation refer to the CLR interface. Every operation
 * outside the streaming contract returns a BusinessResult, plain or generic. Overloaded methods
 * inside one interface carry distinct OperationContract names, because WCF refuses to build a
 * contract in which two operations share one name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// The Name sets the wire contract to IUtilisateurPrefService rather than the CLR interface
    /// name, and default actions are formed from it, so changing it breaks calls with any peer that
    /// still uses the old contract name.
    /// </summary>
    [ServiceContractAttribute(Name="IUtilisateurPrefService")]
    [StandardFaultsAttribute()]
    public interface IUtilisateurPrefServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// With no Name given, the operation name is the method name, so renaming this method
        /// changes its action on the wire even though every C# call site would still compile.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerToutesPreferencesUtilisateur();
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive>> ChargerToutesPreferencesEcritureUtilisateur();
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire>> ChargerToutesPreferencesReleveBancaire();
        
        /// <summary>
        /// Parameter names such as prefUtilisateur and domaineId become element names in the
        /// request body, in declared order, so renaming or reordering them changes the message
        /// shape seen by the other side.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferencesUtilisateur(Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur prefUtilisateur, int domaineId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferencesEcritureUtilisateur(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive prefEcriUtilisateur, int domaineId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferencesReleveBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire prefReleveBancaire, int domaineId);
        
        /// <summary>
        /// ChargerAggregatPreferenceValeur is overloaded. The Contexte and ContexteMasque names
        /// give the two overloads separate operations; without them the contract description fails
        /// with a duplicate operation name.
        /// </summary>
        [OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        /// <summary>
        /// idMasque is nullable, so a caller may send it as nil. The contract only carries the
        /// value, and any handling of a null mask happens where the service is implemented.
        /// </summary>
        [OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// This Name equals what the default would give. The four ChargerSynthesePreferenceValeur
        /// overloads stay unique because the other three take the Masque, Contexte and
        /// ContexteMasque suffixes.
        /// </summary>
        [OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept);

        [OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);

        [OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        /// <summary>
        /// This is the fullest overload, with context, concept id and nullable mask. Adding a
        /// further overload needs one more distinct Name, or the contract no longer loads.
        /// </summary>
        [OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// Without a Name this overload is exposed as EnregistrerPreferenceValeur. The
        /// four-argument overload below therefore must keep its Masque name, or the two collide
        /// when the contract is built.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite);

        /// <summary>
        /// idMasque sits between idConcept and entite. Parameters travel in declared order and
        /// under their names, so moving it changes the request shape for existing peers.
        /// </summary>
        [OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite);
        
        /// <summary>
        /// The list element is PreferenceCompta over PrefUtilisateur, not over CO_PrefUtilisateur
        /// as in the rest of this contract, so both entity types have to be serializable on each
        /// side.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// The wire name IParamReleveBancaireService is what peers match; the _ForWCF suffix on the CLR
    /// interface plays no part in the messages.
    /// </summary>
    [ServiceContractAttribute(Name="IParamReleveBancaireService")]
    [StandardFaultsAttribute()]
    public interface IParamReleveBancaireServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// The request carries no arguments, so it holds no scope at all. Any choice of which
        /// parametre record to load is made entirely by the implementation.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ParamRelevesBancairesAutomatiques> ChargerParamReleveBancaireAutomatique();
        
        /// <summary>
        /// Pairs with the load above: the same ParamRelevesBancairesAutomatiques type comes back in
        /// as parametre, so a change to that type affects both directions.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerParamReleveBancaireAutomatique(ParamRelevesBancairesAutomatiques parametre);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamReleveBancaireFrs>> ChargerListeParamReleveBancaireFrs(int domaineId);
    }
    
    /// <summary>
    /// Groups the assisted-entry parametrisation for accounts and journals, exposed under the wire
    /// name IParamSaisieAssisteeService.
    /// </summary>
    [ServiceContractAttribute(Name="IParamSaisieAssisteeService")]
    [StandardFaultsAttribute()]
    public interface IParamSaisieAssisteeServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// All five filters are nullable and travel as nil when absent. The same five parameters,
        /// in the same order, recur in three other operations of this contract, so one set of
        /// caller values fits all four.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId);
        
        /// <summary>
        /// Additions, modifications and deletions travel as three separate lists in a single
        /// request, together with one non-nullable dossierId. A list sent as null is carried as nil
        /// rather than as an empty list.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAssiteeCompte(System.Guid dossierId, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteAjoute, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteModifie, System.Collections.Generic.List<ParamSaisieAssisteeCompte> ListeEntiteSupprime);
        
        /// <summary>
        /// Mirrors the account variant above for journals, with the same dossierId plus three-list
        /// layout and the operation name spelled exactly as the method.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAssiteeJournaux(System.Guid dossierId, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteAjoute, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteModifie, System.Collections.Generic.List<ParamSaisieAssisteeJournaux> ListeEntiteSupprime);
        
        /// <summary>
        /// Shares the five nullable filters with the parametre loads but returns AgregatParamCompte
        /// items instead of ParamSaisieAssisteeCompte.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamCompte>> ChargerListeAgregatParamCompte(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AgregatParamJournaux>> ChargerListeAgregatParamJournaux(System.Nullable<System.Guid> dossierEntrepriseId, System.Nullable<System.Guid> dossierEtalonId, System.Nullable<int> domaineEtalonId, System.Nullable<System.Guid> dossierStandardId, System.Nullable<int> domaineStandardId);
    }
    
    /// <summary>
    /// Holds a single operation, so a channel built on this contract can only call
    /// ChargerListeTypesOperation.
    /// </summary>
    [ServiceContractAttribute(Name="ITypeOperationService")]
    [StandardFaultsAttribute()]
    public interface ITypeOperationServiceDynamic_ForWCF
    {
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeOperation>> ChargerListeTypesOperation();
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// This preference contract reuses the operation names of IUtilisateurPrefService. No clash
    /// arises because each action is qualified by its own contract name.
    /// </summary>
    [ServiceContractAttribute(Name="IEcriturePrefUtilisateurService")]
    [StandardFaultsAttribute()]
    public interface IEcriturePrefUtilisateurServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Both ids are required Guids, and the reply is a list of MasqueSaisieEcriture values
        /// taken from the Enumerations namespace.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(System.Guid dossierId, System.Guid utilisateurId);

        /// <summary>
        /// Same Contexte and ContexteMasque naming scheme as the first contract, with
        /// CO_PrefEcritureUtilisateur as the entity type carried by the aggregate.
        /// </summary>
        [OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// This overload takes only the concept id, with no context and no mask; its explicit Name
        /// matches the default.
        /// </summary>
        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// The unnamed overload keeps the method name as its operation name. The masked overload
        /// below is told apart only by its EnregistrerPreferenceValeurMasque Name.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefEcritureUtilisateur entite);

        [OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefEcritureUtilisateur entite);
        
        /// <summary>
        /// The list element is PreferenceCompta over SaisieEcrituresPrefUtilisateur from the
        /// Enumerations namespace. That differs from the entity saved above, so the two must not be
        /// confused when extending the contract.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SaisieEcrituresPrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    
    
    /// <summary>
    /// Exposed under the wire name ILienCompteCompteBancaireService. All three operations take the
    /// same LienCompteCompteBancaireParam argument.
    /// </summary>
    [ServiceContractAttribute(Name="ILienCompteCompteBancaireService")]
    [StandardFaultsAttribute()]
    public interface ILienCompteCompteBancaireServiceDynamic_ForWCF
    {
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);
        
        /// <summary>
        /// The message shape matches the operation above, apart from the action. Any difference
        /// between the two lies in the implementation, not in the request.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(LienCompteCompteBancaireParam parametres);
        
        /// <summary>
        /// The reply wraps a nullable Guid, so a successful call can still carry no value. A caller
        /// has to test HasValue as well as whatever the wrapper reports.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirCompteIdPremierLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);
    }
    
    /// <summary>
    /// The largest contract here, exposed as IReleveBancaireService. It also repeats the preference
    /// operation names with CO_PrefReleveBancaire as the entity.
    /// </summary>
    [ServiceContractAttribute(Name="IReleveBancaireService")]
    [StandardFaultsAttribute()]
    public interface IReleveBancaireServiceDynamic_ForWCF
    {
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LibelleReleveBancaire>> ChargerListeLibelleOperation(System.Guid dossierId, System.Guid operationId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> ChargerListeOperationReleveBancaireParFiltre(System.Guid dossierId, OperationReleveBancaireFiltre filtre);

        /// <summary>
        /// compteSoldeId is nullable and may go as nil. The reply is a single
        /// RetourOperationReleveBancaire object rather than the plain list returned by the
        /// filter-only load above.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RetourOperationReleveBancaire> ChargerListeOperationReleveBancaireAvecCalculSolde(System.Guid dossierId, System.Nullable<System.Guid> compteSoldeId, OperationReleveBancaireFiltre filtre);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ReleveBancaire>> DonnerListeReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);
        
        /// <summary>
        /// Takes the same arguments as the list variant above. A Dictionary holds each key once, so
        /// this reply cannot carry two entries under the same Guid.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, ReleveBancaire>> DonnerDictionnaireReleveBancaireEchangePrest(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveBancaireId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations.NiveauContenuOperationReleveBancaireEchangePrest niveauContenu);
        
        /// <summary>
        /// Each key maps to a list of Guids, so one key can carry several linked ids in a single
        /// reply.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeLiensOperationEcriture(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId);
        
        /// <summary>
        /// exercice2Id is nullable, so a request may name one exercice or two.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.InfosLienOperationEcriture>> DonnerDicoInfoLienOperationEcriture(System.Guid dossierId, System.Guid exercice1Id, System.Nullable<System.Guid> exercice2Id);
        
        /// <summary>
        /// The declared return type is an interface. The sequence is enumerated when the reply is
        /// serialized, so any deferred work behind it runs at that moment, inside the call.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement>> ChargerListeMouvementEcritureAssocieOperation(System.Guid dossierId, System.Guid operationId);
        
        /// <summary>
        /// DateTime values cross the wire together with their Kind, so a Local date can come out
        /// shifted when the two sides sit in different time zones.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.DateTime>> ChargerDicoCompteIdDateDerniereOperationSurPeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin);
        
        /// <summary>
        /// The reply is a decimal, and idRelevesReconnus travels as a plain list alongside the
        /// filter.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<decimal> DonnerTauxReconnaissanceExercice(System.Guid dossierId, OperationReleveBancaireFiltre filtre, System.Collections.Generic.List<System.Guid> idRelevesReconnus);

        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteOperationMiseADispoCollaboratif(System.Guid dossierId, OperationReleveBancaireFiltre filtre);
        
        /// <summary>
        /// Adds a single ReleveBancaire; the operation below takes a list of them in one request.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterReleveBancaire(ReleveBancaire releveBancaire);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterListeReleveBancaire(System.Collections.Generic.List<ReleveBancaire> listeReleveBancaire);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerLienOperationEcritureCascade(System.Guid dossierId, System.Guid operationId, System.Guid ecritureId);
        
        /// <summary>
        /// estHistoriqueARenseigner travels with the ids and is a flag for the implementation; the
        /// contract itself attaches no rule to it.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeOperationsNonStatic(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeIdOperations, bool estHistoriqueARenseigner);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EpurerOperations(System.Guid dossierId, OperationReleveBancaireFiltre filtre, bool exercicesClos);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteOperationReleveBancaireSupprimee(System.Guid dossierId, System.Guid operationId);
        
        /// <summary>
        /// Takes only ids: one cible and a list of sources. The operation below sends full
        /// OperationReleveBancaire objects instead, so the request is much larger.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult FusionnerOperations(System.Guid dossierId, System.Guid compteId, System.Guid operationCibleId, System.Collections.Generic.List<System.Guid> operationsSourcesIds);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult FusionnerListeOperationReleveBancaire(System.Guid dossierId, System.Guid compteId, OperationReleveBancaire operationReleveBancaireCible, System.Collections.Generic.List<OperationReleveBancaire> listeOperationReleveBancaireSource);
        
        /// <summary>
        /// compteId is nullable here but required in the eclatement variant below. Deletions travel
        /// as ids only, while additions and modifications travel as full objects.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaire(System.Guid dossierId, System.Nullable<System.Guid> compteId, System.Collections.Generic.List<OperationReleveBancaire> operationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> operationsModifiees, System.Collections.Generic.List<System.Guid> operationsSupprimees);
        
        /// <summary>
        /// The two int arguments go alongside the three change lists. Their values are passed
        /// through as they are and are only interpreted by the implementation.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireSuiteEclatement(System.Guid dossierId, System.Guid compteId, int ordreOpAEclater, int incrementElementsSousEclatement, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsAjoutees, System.Collections.Generic.List<OperationReleveBancaire> listeOperationsModifiees, System.Collections.Generic.List<System.Guid> listeOperationsSupprimees);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult VerifierValidationReleveBancaire(System.Guid dossierId, System.Guid compteId);
        
        /// <summary>
        /// Combines the created Ecriture objects, the operation ids and a Guid-to-Guid dictionary
        /// in one request, so all three reach the server together.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterListeEcritureGenereeDepuisReleve(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriCreees, System.Collections.Generic.List<System.Guid> listeOperationBancaireId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoOpIdEcriId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterOperationsReleveBancaireEcriture(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoOperationEcriture);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteReleveBancairePourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId);
        
        /// <summary>
        /// The parameter is an IEnumerable, and the client serializer enumerates it while writing
        /// the request, so a lazy sequence is evaluated once at send time.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Guid>> LireListeIdentifiantOperationsDoublonsValidees(System.Collections.Generic.IEnumerable<ReleveBancaire> listeReleveBancaire);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeCategorieIdOperation(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<InfosGraphiqueCompteBancaire> ChargerInfosGraphiqueCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, System.DateTime dateDebut, System.DateTime dateFin, int tailleNoCompte, bool estSoldeNecessaire);
        
        /// <summary>
        /// Takes no arguments at all; the variant below narrows the work with a dossierId that may
        /// be nil.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult IntegrerReleveBancaireEtatEnvoyer();
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> IntegrerReleveBancaireEtatEnvoyerParDossier(System.Nullable<System.Guid> dossierId);
        
        /// <summary>
        /// The outer result wraps a dictionary whose values are BusinessResults of their own. A
        /// caller has to inspect each entry, not only the outer outcome.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult<System.Guid>>> GenererEcritures(System.Guid dossierId, System.Guid compteId, System.Collections.Generic.List<System.Guid> operations, string codeColla);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourCompteReleveNonValide(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId);
        
        /// <summary>
        /// A bool inside a BusinessResult: the bool is the returned value, separate from whatever
        /// the wrapper itself reports.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> TransfererReleveBancaireDansTampon(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ParamTransfertOperation filtre);
        
        /// <summary>
        /// Maps Guids to strings in one dictionary, so each key can carry only one string.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourNumeroPieceOperation(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, string> dicoOperationIdNoPiece);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OperationReleveBancaire>> IntegrerReleveReconnaissanceAuto1(System.Collections.Generic.List<ReleveBancaire> listeReleve);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeOperationId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Guid>>> ChargerListeOperationIdParReleve(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeReleveId);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParametrageCptReleveBancaire>> DonneListeParametrageCptReleveBancaire(int domaineId, System.Guid dossierId);
        
        /// <summary>
        /// Although named id, the parameter is a list of Guids, so one call can remove several
        /// entries.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimeParametrageCptReleveBancaire(System.Collections.Generic.List<System.Guid> id);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<InfosDernierReleveBancaire> ChargerInformationsDernierReleve(System.Guid dossierId, System.Guid compteComptableId);

        /// <summary>
        /// etatInitial and etatFinal both travel as EtatOperationReleveBancaire values, together
        /// with a single dateDebut.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierEtatOperations(System.Guid dossierId, System.Guid compteComptableId, System.DateTime dateDebut, EtatOperationReleveBancaire etatInitial, EtatOperationReleveBancaire etatFinal);

        /// <summary>
        /// These preference overloads carry the same Names as in the two preference contracts
        /// above. Each pair must keep distinct Names, or this contract fails to build.
        /// </summary>
        [OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefReleveBancaire>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);

        [OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefReleveBancaire> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefReleveBancaire entite);

        [OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefReleveBancaire entite);
        
        /// <summary>
        /// The list element is PreferenceCompta over TypeSaisiePrefReleveBancaire, which differs
        /// from the CO_PrefReleveBancaire type saved above.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisiePrefReleveBancaire>>> ChargerListePreferenceCompta(System.Guid idCategorie);
    }

    /// <summary>
    /// A separate contract, IReleveBancaireStreamingService. Its operations exchange
    /// StreamParameters and StreamResponse objects instead of BusinessResult replies.
    /// </summary>
    [ServiceContractAttribute(Name="IReleveBancaireStreamingService")]
    [StandardFaultsAttribute()]
    public interface IReleveBancaireStreamingServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Shares its method name with AjouterListeReleveBancaire in IReleveBancaireService.
        /// Because it sits in a different contract, its action differs and both can be hosted side
        /// by side.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse AjouterListeReleveBancaire(Lanlavik.ServiceModel.Streaming.StreamParameters parametreStreaming);
        
        /// <summary>
        /// The only operation in this document whose reply is neither a BusinessResult nor a
        /// StreamResponse. Callers receive RetourImportReleveBancaire directly.
        /// </summary>
        [OperationContractAttribute()]
        RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire);
        
        /// <summary>
        /// Takes no arguments and answers with a StreamResponse, as does the operation below.
        /// </summary>
        [OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter();
        
        [OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeTamponReleveBancaireId();
    }
}
