/*
 * Declares the WCF contract for lettrage preferences, all typed on CO_PrefLettrage: loading an
 * aggregate of preference values, loading a synthesized value, saving a value, and listing the
 * preferences of a category. Loading and saving are overloaded on whether a ContextePreference and
 * a nullable idMasque are supplied. Each overload carries a distinct operation Name because WCF
 * does not accept two operations with the same name in one contract.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="ILettragePrefService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ILettragePrefServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// The Name values identify these operations on the wire, not the C# method names. An
        /// overload's wire name is the method name followed by Contexte and/or Masque for each
        /// optional argument it takes, so any new overload needs a new unique Name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefLettrage>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// The overload taking only idConcept keeps the plain method name. The four Synthese
        /// variants differ by whether contexte and idMasque are present, and idMasque is a nullable
        /// int that may be sent as null.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<CO_PrefLettrage> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        /// <summary>
        /// This operation has no Name, so WCF uses the method name EnregistrerPreferenceValeur. The
        /// masque overload below must therefore carry its own Name, and it does.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, CO_PrefLettrage entite);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque, CO_PrefLettrage entite);
        
        /// <summary>
        /// Returns PreferenceCompta entries typed by the TypePrefLettrage enumeration for the given
        /// category.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.TypePrefLettrage>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
