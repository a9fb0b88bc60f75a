/*
 * Publishes the WCF contract ICollaborateurService for saving a Collaborateur, listing all of
 * them, and reading one collaborator's comment by id.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="ICollaborateurService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface ICollaborateurServiceDynamic_ForWCF
	{
		/// <summary>
		/// Returns void and reports its outcome through an out parameter, which WCF places in the
		/// reply message.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		void EnregistrerCollaborateur(Lanlavik.CFGIP.General.Tiers.Collaborateur collaborateur, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Collaborateur>> LireListeCollaborateur();
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<string> LireCollaborateurCommentaire(System.Guid collaborateurId);
	}
}
