/*
 * Declares the WCF contract through which clients load, save and list general administration
 * preferences held as CO_PrefAdminGenerales. Reads come as either an aggregate of values or a
 * single synthesized value, each optionally narrowed by a context and a nullable mask id. Several
 * methods share a C# name, so each overload carries its own operation name to stay distinct on the
 * wire.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	/// <summary>
	/// Clients see this contract as IPrefAdminGeneralesService, not by the interface name.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name = "IPrefAdminGeneralesService")]

	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IPrefAdminGeneralesServiceDynamic_ForWCF
	{
		/// <summary>
		/// These two aggregate loads are the only operations here marked AnonymousAccessAttribute.
		/// The Contexte and Masque suffixes in each Name record which optional arguments the
		/// overload takes.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexte")]
		[Lanlavik.ServiceModel.AnonymousAccessAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept);
		
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
		[Lanlavik.ServiceModel.AnonymousAccessAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque);

		
		
		
		/// <summary>
		/// The four synthesis overloads cover every pairing of optional context and mask. WCF
		/// rejects a contract whose operations share a name, so each Name must stay unique.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeur")]
		Lanlavik.Data.BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(string idConcept);
		
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurMasque")]
		Lanlavik.Data.BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(string idConcept, System.Nullable<int> idMasque);
		
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexte")]
		Lanlavik.Data.BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept);
		
		[System.ServiceModel.OperationContractAttribute(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
		Lanlavik.Data.BusinessResult<CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque);

		
		/// <summary>
		/// With no Name given, WCF uses the method name, so the overload below needs its distinct
		/// name.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, CO_PrefAdminGenerales entite);
		
		[System.ServiceModel.OperationContractAttribute(Name = "EnregistrerPreferenceValeurMasque")]
		Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque, CO_PrefAdminGenerales entite);

		/// <summary>
		/// Unlike the other operations, this returns a bare ContextePreference rather than a
		/// BusinessResult.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, System.Nullable<int> idMasque);

		/// <summary>
		/// The category is picked by Guid, and each item is typed by TypePrefAdminGenerales.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypePrefAdminGenerales>>> ChargerListePreferenceCompta(System.Guid idCategorie);
	}
}
