/*
 * Publishes the WCF contract IPersonnePhysiqueService for saving a PersonnePhysique and removing
 * its photo, both through an out BusinessResult. It also finds the Utilisateur linked to a person,
 * loads persons by user id or by a list of ids, repairs data for a domaine, and updates fiscal
 * numbers in bulk. Photo upload and download go through the separate streaming contract.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Méthodes métiers dynamiques exporté comme service WCF
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Name="IPersonnePhysiqueService")]
	[Lanlavik.ServiceModel.StandardFaultsAttribute()]
	public interface IPersonnePhysiqueServiceDynamic_ForWCF
	{
		[System.ServiceModel.OperationContractAttribute()]
		void EnregistrerPersonnePhysique(Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		void SupprimerPhotoPersonnePhysique(Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique, out Lanlavik.Data.BusinessResult businessResult);
		
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(System.Guid personnePhysiqueId);
		
		/// <summary>
		/// Takes the same input as LireUtilisateurDepuisPersonnePhysiqueId but is a separate
		/// operation. The difference between the two results lies in the service implementation.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(System.Guid personnePhysiqueId);
		
		/// <summary>
		/// This is the only operation here keyed by an int. Every other id in this contract is a
		/// Guid.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ReparerPersonnePhysique(int domaineId);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(System.Guid utilisateurId);

		/// <summary>
		/// Keys are associe ids and values are the fiscal numbers to set. Keys are unique, so each
		/// associe receives one number per call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult ModifierNumeroFiscalAssocie(System.Collections.Generic.Dictionary<System.Guid, string> dicoAssocieIdNumeroFiscal);

		[System.ServiceModel.OperationContractAttribute()]
		Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.PersonnePhysique>> LireListePersonnePhysique(System.Collections.Generic.IEnumerable<System.Guid> listeId);
	}
}
