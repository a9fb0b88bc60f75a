/*
 * Publishes the remote operations that load and save analytic preference values of type
 * CO_PrefAnalytique, plus one that lists the accounting preferences of a category, under the wire
 * contract name IAnalytiquePrefService. Every operation returns a Lanlavik.Data.BusinessResult,
 * generic where a value comes back. Overloads come with and without a ContextePreference and with
 * and without a nullable mask id, so each overload needs a distinct operation name.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Preferences;

    [ServiceContract(Name = "IAnalytiquePrefService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IAnalytiquePrefServiceDynamic_ForWCF {
        /// <summary>
        /// WCF requires unique operation names within one contract, so the two
        /// ChargerAggregatPreferenceValeur overloads are told apart by their Name values. These
        /// names are what clients call, so changing one breaks existing callers.
        /// </summary>
        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);

        [OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque);

        [OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept);

        [OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<Int32> idMasque);

        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);

        [OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque);

        /// <summary>
        /// With no Name, this overload is exposed as EnregistrerPreferenceValeur, and the masked
        /// overload takes the separate name EnregistrerPreferenceValeurMasque.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefAnalytique entite);

        [OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, Nullable<Int32> idMasque, CO_PrefAnalytique entite);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PreferenceCompta<Enumerations.TypePrefAnalytique>>> ChargerListePreferenceCompta(System.Guid idCategorie);
    }

}
