/*
 * Declares the WCF contract for révision preferences typed on CO_PrefRevision, with the same
 * operations and Name values as the lettrage and règlement preference contracts. The aggregate
 * load, the synthesis load and the save are overloaded on whether a ContextePreference and a
 * nullable idMasque are given. Because the operation wire names are identical across these
 * contracts, the contract Name IPrefRevisionService and the entity type are what tell them apart.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IPrefRevisionService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPrefRevisionServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Two overloads of ChargerAggregatPreferenceValeur exist, so each needs its own Name.
        /// Without them, both would be exposed as ChargerAggregatPreferenceValeur, and WCF rejects
        /// a contract with duplicate operation names when it loads it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(global::System.Guid idConcept);
        
        /// <summary>
        /// idMasque is a nullable int. The contract itself does not say whether passing null here
        /// behaves like calling the overload without idMasque.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// The save without idMasque uses the default wire name EnregistrerPreferenceValeur, and
        /// the masque overload is named EnregistrerPreferenceValeurMasque. In both saves, the
        /// entity is the last argument.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, CO_PrefRevision entite);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque, CO_PrefRevision entite);
        
        /// <summary>
        /// The entries returned are typed by the TypeParametragePrefRevision enumeration.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
