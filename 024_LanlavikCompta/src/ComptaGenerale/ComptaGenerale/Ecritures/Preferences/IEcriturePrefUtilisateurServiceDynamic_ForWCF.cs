using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Forme WCF du contrat IEcriturePrefUtilisateurService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "IEcriturePrefUtilisateurService")]
    [StandardFaults]
    public interface IEcriturePrefUtilisateurServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<List<MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(Guid dossierId, Guid utilisateurId);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);

        [System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);

        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefEcritureUtilisateur entite);

        [System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefEcritureUtilisateur entite);

        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult<List<PreferenceCompta<SaisieEcrituresPrefUtilisateur>>> ChargerListePreferenceCompta(Guid idCategorie);
    }
}
