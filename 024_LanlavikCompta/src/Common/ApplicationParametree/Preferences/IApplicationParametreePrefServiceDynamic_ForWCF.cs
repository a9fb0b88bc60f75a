/*
 * Declares the wire-side contract for preferences of CO_PrefApplicationParametree entities:
 * loading aggregated or summarised values by concept, narrowed by a context and a nullable mask
 * id, saving a value, and listing preferences by category. The explicit names exist because WCF
 * rejects two operations with the same name in one contract, and C# overloads would otherwise
 * share one. Each result comes back wrapped in a BusinessResult.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;

    /// <summary>
    /// Contrat WCF du service de préférences de l'application paramétrée : le nom du contrat est celui de
    /// IApplicationParametreePrefService, chaque surcharge porte son propre nom d'opération.
    /// </summary>
    [ServiceContract(Name = "IApplicationParametreePrefService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IApplicationParametreePrefServiceDynamic_ForWCF {
        /// <summary>
        /// Both aggregate overloads take a ContextePreference, hence the shared Contexte suffix;
        /// the Masque suffix marks the one that also takes the mask id.
        /// </summary>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);

        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque);

        [OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Guid idConcept);

        /// <summary>
        /// Overloads are chosen at compile time. A call ChargerSynthesePreferenceValeur(idConcept,
        /// null) binds here, because null converts to Nullable&lt;Int32&gt; while a Guid does not
        /// convert to ContextePreference. It therefore goes out as
        /// ChargerSynthesePreferenceValeurMasque even with no mask.
        /// </summary>
        [OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<Int32> idMasque);

        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);

        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque);

        /// <summary>
        /// With no Name, this operation goes out under its method name,
        /// EnregistrerPreferenceValeur, while the overload with a mask becomes
        /// EnregistrerPreferenceValeurMasque. Changing any Name here changes the wire contract,
        /// which the service side must match.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefApplicationParametree entite);

        [OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque, CO_PrefApplicationParametree entite);

        /// <summary>
        /// Returns a list of PreferenceCompta of TypeParametrageApplicationParametree for one
        /// category id, and takes neither a context nor a mask.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<PreferenceCompta<TypeParametrageApplicationParametree>>> ChargerListePreferenceCompta(Guid idCategorie);
    }
}
