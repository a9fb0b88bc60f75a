/*
 * Offers, as the WCF contract IAssociationEntrepriseService, reads, saves and deletes of
 * AssociationEntrepriseTiers. It also lists the AssociationEntrepriseTiersTypeConvention entries
 * for a given association.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IAssociationEntrepriseService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IAssociationEntrepriseServiceDynamic_ForWCF
	{
		/// <summary>
		/// A read needs both tiersId and entrepriseId, while save and delete take a whole
		/// AssociationEntrepriseTiers object instead of ids.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers> LireAssociationEnterprise(System.Guid tiersId, System.Guid entrepriseId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistreAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associe);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerAssociationEnterprise(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associeTiers);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers associationEntrepriseTiers);
	}
}
