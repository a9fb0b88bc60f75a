/*
 * Offers Etablissement operations under the WCF contract IEtablissementService. These are reads by
 * id, by entreprise or for several entreprises at once, single save and delete, and a batch that
 * saves and deletes together. Both save operations take the same estDate flag.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IEtablissementService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IEtablissementServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Etablissement> LireEtablissement(System.Guid id);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>> LireListeEtablissements(System.Guid idEntreprise);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreEtablissement(Lanlavik.CFGIP.General.Tiers.Etablissement etablissement, bool estDate);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimeEtablissement(System.Guid idEtablissement);
		
		/// <summary>
		/// Applies a batch in one call, saving the etablissementsEnregistres and deleting the ids
		/// in idEtablissementsSupprimes, with one estDate flag for the whole batch.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreListeEtablissement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> etablissementsEnregistres, System.Collections.Generic.List<System.Guid> idEtablissementsSupprimes, bool estDate);
		
		/// <summary>
		/// The result is keyed by entreprise id, each key at most once, with a list of
		/// Etablissement per key. The IEnumerable parameter is sent as a serialized sequence.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>>> LireListeEtablissementsPourListeEntreprises(System.Collections.Generic.IEnumerable<System.Guid> listeEntrepriseId);
	}
}
