/*
 * Declares the WCF contract for reading and saving closing preferences (CO_PrefCloture) for a
 * concept id, optionally narrowed by a ContextePreference and a nullable mask id. Reads come in
 * two forms: an aggregate of preference values and a single synthesised value. Overloaded methods
 * each carry a distinct operation Name because WCF requires unique operation names within one
 * contract and refuses to host it otherwise.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    [ServiceContract(Name = "IPrefClotureService")]
	[StandardFaults]
    public interface IPrefClotureServiceDynamic_ForWCF
    {
		/// <summary>
		/// The suffixes Contexte and ContexteMasque in the Name tell clients which overload they
		/// call; idMasque is nullable, so the masked form still accepts no mask.
		/// </summary>
		[OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept);        
		
		[OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
        BusinessResult<AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);        
		
		/// <summary>
		/// Four synthesis overloads exist, combining with or without a context and with or without
		/// a mask, and each is given its own explicit Name.
		/// </summary>
		[OperationContract(Name = "ChargerSynthesePreferenceValeur")]
        BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(Guid idConcept);        
		
		[OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
        BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque);        
		
		[OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
        BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept);        
		
		[OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
        BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque);        
		
		/// <summary>
		/// The unmasked save keeps the default operation name, so only the masked overload needs an
		/// explicit Name.
		/// </summary>
		[OperationContract]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefCloture entite);        
		
		[OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefCloture entite);        
		
		/// <summary>
		/// Returns preference descriptors typed by the TypePrefCloture enumeration for one category
		/// id.
		/// </summary>
		[OperationContract]
        BusinessResult<List<PreferenceCompta<Enumerations.TypePrefCloture>>> ChargerListePreferenceCompta(Guid idCategorie);        
    }
}
