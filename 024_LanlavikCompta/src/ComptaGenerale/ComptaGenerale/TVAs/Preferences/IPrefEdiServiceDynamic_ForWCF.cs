/*
 * Declares the WCF contract IPrefEdiService, which loads and saves EDI preferences typed with
 * CO_PrefEdi. Its operations and wire names mirror the preference section of ITVAService. Reusing
 * those names is allowed because operation names need only be unique within one contract, and each
 * default message Action includes the contract name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
    /// <summary>
    /// Service de gestion des préférences EDI
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IPrefEdiService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IPrefEdiServiceDynamic_ForWCF {
        
        #region Gestion des préférences de TVA
        
        /// <summary>
        /// Published as ChargerAggregatPreferenceValeurContexte; the overload without a masque.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        /// <summary>
        /// Same as the previous loader, with an optional idMasque; published under a name ending in
        /// Masque.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// Needs only idConcept, with no ContextePreference, and returns a single CO_PrefEdi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(System.Guid idConcept);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept);
        
        /// <summary>
        /// The fullest loader, combining context, concept and an optional masque.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque);
        
        /// <summary>
        /// Keeps the method name on the wire, so the masked save below needs its own Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefEdi entite);
        
        /// <summary>
        /// Published as EnregistrerPreferenceValeurMasque; idMasque is nullable, like in the
        /// loaders.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefEdi entite);
        
        /// <summary>
        /// Preference entries are typed by the TypePrefEdi enumeration rather than
        /// TypeParametrageTVA.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypePrefEdi>>> ChargerListePreferenceCompta(System.Guid idCategorie);

        #endregion Gestion des préférences de TVA
    }
}
