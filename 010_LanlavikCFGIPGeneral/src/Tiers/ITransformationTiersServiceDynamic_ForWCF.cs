/*
 * Exposes the WCF contract ITransformationTiersService with two opposite conversions. One takes an
 * Entreprise to turn a personne physique into an entreprise, and the other takes a
 * PersonnePhysique for the reverse. Each reports its outcome through a BusinessResult.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ITransformationTiersService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ITransformationTiersServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult TransformePersonnePhysiqueEnEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult TransformeEntrepriseEnPersonnePhysique(Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique);
	}
}
