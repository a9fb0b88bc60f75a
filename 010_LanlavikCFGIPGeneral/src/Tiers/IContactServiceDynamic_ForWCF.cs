/*
 * Publishes, as the WCF contract IContactService, reads, lists, saves and deletes of ContactTiers
 * records belonging to a tiers, each returning a BusinessResult.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IContactService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IContactServiceDynamic_ForWCF
	{
		/// <summary>
		/// A single contact is addressed by the pair tiersId and personnePhysiqueTiersId.
		/// SupprimerContact takes the same pair.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.ContactTiers> LireContact(System.Guid tiersId, System.Guid personnePhysiqueTiersId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ContactTiers>> LireContacts(System.Guid tiersId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult EnregistrerContact(Lanlavik.CFGIP.General.Tiers.ContactTiers contactTiers);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult SupprimerContact(System.Guid tiersId, System.Guid personnePhysiqueTiersId);
	}
}
