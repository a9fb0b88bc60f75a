/*
 * Publishes the WCF contract IEntrepriseService for saving an Entreprise, reading one or a list by
 * ids, and loading a list of entreprise ids.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IEntrepriseService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IEntrepriseServiceDynamic_ForWCF
	{
		/// <summary>
		/// Saving reports back through an out BusinessResult, while the three reads wrap their data
		/// in BusinessResult&lt;T&gt;.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void EnregistreEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> LireEntreprise(System.Guid entrepriseId);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Entreprise>> LireListeEntreprise(System.Collections.Generic.List<System.Guid> listeEntrepriseId);

		/// <summary>
		/// Takes no argument and returns only Guid ids. LireListeEntreprise accepts such a list to
		/// load the Entreprise objects.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEntrepriseCollaboratifId();
	}
}
