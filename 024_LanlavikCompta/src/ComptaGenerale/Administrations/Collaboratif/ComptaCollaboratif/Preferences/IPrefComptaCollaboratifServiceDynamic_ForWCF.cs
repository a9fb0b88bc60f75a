namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>IPrefComptaCollaboratifService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IPrefComptaCollaboratifService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPrefComptaCollaboratifServiceDynamic_ForWCF
    {

        /// <summary>ChargerAggregatPreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        /// <summary>ChargerAggregatPreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefComptaCollaboratif>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, System.Nullable<int> idMasque);
        /// <summary>ChargerSynthesePreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::System.Guid idConcept);
        /// <summary>ChargerSynthesePreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, System.Nullable<int> idMasque);
        /// <summary>ChargerSynthesePreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        /// <summary>ChargerSynthesePreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, System.Nullable<int> idMasque);
        /// <summary>EnregistrerPreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, CO_PrefComptaCollaboratif entite);
        /// <summary>EnregistrerPreferenceValeur</summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefComptaCollaboratif entite);
        /// <summary>ChargerListePreferenceCompta</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeParametrageComptaCollaboratif>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
